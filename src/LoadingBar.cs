/*
 * Drives a timed loading bar that fills down from starttime seconds and then loads scene 6.
 * LoadingScreen starts the countdown, shows the bar and character, hides the panel and stores
 * level1Tag as 1; Update then lowers the timer each frame.
 */
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine;

public class LoadingBar : MonoBehaviour
{
    public Image loading;
    private float time;
    public string level1Tag;

    public GameObject loadingbar;
    public GameObject Characater;
    public GameObject panel;

    /// <summary>
    /// Length of the countdown in seconds; the default is 20.
    /// </summary>
    public float starttime = 20;
    private AsyncOperation asyn;

    bool startloading;



    void Start()
    {
        time = starttime;
        loadingbar.SetActive(false);
        Characater.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (startloading)
        {
            time -= Time.deltaTime;
            // Fill is the fraction of time left: with starttime 20 and 10 seconds remaining the
            // bar shows 0.5.
            loading.fillAmount = time / starttime;
            if (time <= 0)
            {
                SceneManager.LoadScene(6);
            }
        }
        else
        {

            startloading = false;
        }
    }
        
    public void LoadingScreen()
    {
        // A first call starts the countdown; a call made while it runs sets startloading to false,
        // which stops Update from counting down.
        if (startloading == false)
        {
            startloading = true;

            time -= Time.deltaTime;
            loading.fillAmount = time / starttime;
            if (time <= 0)
            {
                SceneManager.LoadScene(6);
            }
        }

        else 
        {
            startloading = false;
        }

        loadingbar.SetActive(true);
        Characater.SetActive(true);
        panel.SetActive(false);
        PlayerPrefs.SetInt(level1Tag, 1);

    }

}
