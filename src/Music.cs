/*
 * Keeps one music object alive across scene loads and flips the saved MusicOff setting. A later
 * copy destroys itself in Awake, so the first instance survives.
 */
using UnityEngine;

public class Music : MonoBehaviour {

    private static Music instance = null;

    private void Awake()
    {
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

    }
    
    public void ToggleMusic()
    {
        // A missing key counts as 0, meaning music on; this only writes the setting and does not
        // change any audio.
        if (PlayerPrefs.GetInt("MusicOff",0)==0)
            {
                PlayerPrefs.SetInt("MusicOff",1);
            }  
            else
                {
                    PlayerPrefs.SetInt("MusicOff",0);
                }
    }

}
