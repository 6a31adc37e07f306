using UnityEngine;

public class FallingTraps : MonoBehaviour {

    Rigidbody2D rb;
    
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            // Turning kinematic off hands the trap to gravity once the player enters.
            rb.isKinematic = false;
        }

    }
}
