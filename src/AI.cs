using UnityEngine;

public class AI : MonoBehaviour {

    public Transform start;
    public Transform end;
    bool colliding;
    public LayerMask detectWhat;
    Rigidbody2D rb;

    float rotation = 2f; 
    float running = 5f;
    
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody2D>();
	}
	
	// Update is called once per frame
	void Update () {
        // Sets horizontal speed each frame and keeps the vertical speed from physics.
        rb.velocity = new Vector2(running, rb.velocity.y);
        // Spins 2 degrees per frame, so spin follows frame rate.
        transform.Rotate(new Vector3(0f, 0f, rotation));
        // A new hit on detectWhat layers between start and end flips direction: 5 becomes -5. A
        // hit that lasts over the next frames flips it no more.
        bool hit = Physics2D.Linecast(start.position, end.position, detectWhat);
        if (hit && !colliding)
        {
            running *= -1;
        }
        colliding = hit;
	}
}
