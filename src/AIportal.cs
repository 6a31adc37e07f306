using UnityEngine;

public class AIportal : MonoBehaviour {
    public Transform spawnPoint;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            // Moves the player to spawnPoint.
            col.transform.position = spawnPoint.position;
        }
    }
}
