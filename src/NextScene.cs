/*
 * When the player enters this trigger, it starts the delayed win screen on that player's
 * PlayerHealth and stores 1 under the levelTag key in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NextScene : MonoBehaviour {

    public string levelTag;

    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            PlayerHealth playerHealth = col.gameObject.GetComponent<PlayerHealth>();
            StartCoroutine(playerHealth.secondsBeforeDisplayWin());
            PlayerPrefs.SetInt(levelTag, 1);
        }

    }
}
