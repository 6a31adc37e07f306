/*
 * Links a toggle button to the persistent Music object. The MusicOff setting sets global volume
 * and the button sprite, both at start and after each toggle.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicManager : MonoBehaviour {


    private Music music;
    public Button toggleButtonMusic;
    public Sprite ButtoOnMusic;
    public Sprite ButtoOffMusic;

	void Start () {

        music = FindObjectOfType<Music>();
        UpdateButtonIconMusic();

    }



    public void PauseMusic()
    {
        // The setting must flip before the icon refresh, because UpdateButtonIconMusic reads it
        // back from PlayerPrefs.
        music.ToggleMusic();
        
        UpdateButtonIconMusic();
    }

    void UpdateButtonIconMusic()
    {
        if (PlayerPrefs.GetInt("MusicOff",0)==0)
        {
            // AudioListener.volume is global, so 0 mutes every sound, not only the music.
            AudioListener.volume =1;
            toggleButtonMusic.GetComponent<Image>().sprite = ButtoOnMusic;
        }
        else
        {
            AudioListener.volume =0;
            toggleButtonMusic.GetComponent<Image>().sprite = ButtoOffMusic;
        }
    }
}
