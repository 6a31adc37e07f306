/*
 * Pauses and resumes play around a quit canvas and an instruction screen by setting Time.timeScale
 * to 0 or 1. The quit canvas is hidden at start, shown by ExitPress and hidden again by NoPress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstLevel : MonoBehaviour

{
    private LoadingBar loadingBar;
    public Canvas quitMenu;
    private CountdownManager cdm;
    // Use this for initialization
    void Start()
    {
        loadingBar = FindObjectOfType<LoadingBar>();
        quitMenu = quitMenu.GetComponent<Canvas>();
        quitMenu.enabled = false;
    }

    public void ExitPress()
    {
        quitMenu.enabled = true;
        Time.timeScale = 0;
    }

    public void Instruction()
    {
        // Only freezes time here; showing the instruction screen happens elsewhere.
        Time.timeScale = 0;
    }

    public void NoPress()
    {
        Time.timeScale = 1;
        quitMenu.enabled = false;
    }

    public void backInstuction()
    {
        Time.timeScale = 1;
    }

    public void ExitGame() 
    {
        Application.Quit();
    }
}
