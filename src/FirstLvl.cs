/*
 * Each public method loads one scene by its index in the build settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class FirstLvl : MonoBehaviour
{

    public void FirstLevel()
    {
        SceneManager.LoadScene(1);
    }
    public void SecondLevel()
    {
        SceneManager.LoadScene(2);
    }
    public void ThirdLevel()
    {
        SceneManager.LoadScene(3);
    }
    public void FourthLevel()
    {
        SceneManager.LoadScene(4);
    }
    public void FifthLevel()
    {
        SceneManager.LoadScene(5);
    }
    public void SixLevel()
    {
        // This method loads build index 7, and none of these methods loads index 6.
        SceneManager.LoadScene(7);
    }
}
