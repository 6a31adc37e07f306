/*
 * UI handlers for pausing, resuming, restarting levels and changing scenes. Start freezes time and
 * coin rotation until TimeScaleOne hides the tap-to-play object and resumes. OnPause and unPuase
 * swap the pause panel and button the same way. Each restart loads a fixed build index, resets the
 * shared lives to 3 and turns scoring back on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameOverButton : MonoBehaviour {
    public GameObject Taptoplay;
    public Button playAgain;
    public Button home;
    public string loadLevel;
    public GameObject pauseButton;
    public GameObject PausePanel;
    Score startScoring;

    // Use this for initialization
    void Start()
    {
        TimeScaleZero();
        home = GetComponent<Button>();
        playAgain = GetComponent<Button>();
        // The PlayAgain methods use this reference, so a Score must exist in the scene when Start
        // runs.
        startScoring = FindObjectOfType<Score>();
    }

    public void OnPause()
    {
        PausePanel.SetActive(true);
        pauseButton.SetActive(false);
        RotationCoins.rotating = false;
        Time.timeScale = 0;
    }
    public void unPuase()
    {
        pauseButton.SetActive(true);
        PausePanel.SetActive(false);
        RotationCoins.rotating = true;
        Time.timeScale = 1;
    }

    public void doquit()
    {
        Application.Quit();
    }

    public void PlayAgain()
    {
        // Time.timeScale is static and LoadScene completes later, so setting it afterwards still
        // applies to the loaded scene.
        SceneManager.LoadScene(1);
        Time.timeScale = 1;
        startScoring.ScoreIncreasing = true;
        PlayerHealth.startingLives = 3;
    }

	public void PlayAgainCave()
	{
		SceneManager.LoadScene(2);
		Time.timeScale = 1;
		startScoring.ScoreIncreasing = true;
		PlayerHealth.startingLives = 3;
	}

	public void PlayAgainIce()
	{
		SceneManager.LoadScene(3);
		Time.timeScale = 1;
		startScoring.ScoreIncreasing = true;
		PlayerHealth.startingLives = 3;
	}

	public void PlayAgainCemenTery()
	{
		SceneManager.LoadScene(4);
		Time.timeScale = 1;
		startScoring.ScoreIncreasing = true;
		PlayerHealth.startingLives = 3;
	}

	public void PlayAgainDesert()
	{
		SceneManager.LoadScene(5);
		Time.timeScale = 1;
		startScoring.ScoreIncreasing = true;
		PlayerHealth.startingLives = 3;
	}
	public void PlayAgainInvisibleIsland()
	{
		SceneManager.LoadScene(7);
		Time.timeScale = 1;
		startScoring.ScoreIncreasing = true;
		PlayerHealth.startingLives = 3;
	}

	public void Home()
	{
		PlayerHealth.startingLives = 3;
		Time.timeScale = 1;
		SceneManager.LoadScene(0);
	}
	public void SelectLevel()
	{
		PlayerHealth.startingLives = 3;
		SceneManager.LoadScene(6);
	}

	public void NextLevel()
	{
		PlayerHealth.startingLives = 3;
		// Loads by the scene name held in loadLevel rather than by build index.
		SceneManager.LoadScene(loadLevel);
		Time.timeScale = 1;
	}
	

    // Pause the time in level 1 before the player intercat with the screen

    public void TimeScaleZero()
    {
        Time.timeScale = 0;
        RotationCoins.rotating = false;
    }

    //// Restart the time when player started the game

    public void TimeScaleOne()
    {
        Taptoplay.SetActive(false);
        Time.timeScale = 1;
        RotationCoins.rotating = true;
    }

}
