using UnityEngine;

public class ShinigamiAI : MonoBehaviour
{
    public Transform start, end;
    bool colliding;
    public LayerMask detectWhat;
    Rigidbody2D rb;
    public float running = 5f;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity = new Vector2(running, rb.velocity.y);
        // Any detectWhat collider between start and end turns the walker around.
        colliding = Physics2D.Linecast(start.position, end.position, detectWhat);

        if (colliding)
        {
            transform.localScale = new Vector2(transform.localScale.x * -1, transform.localScale.y);
            // Takes effect at the next frame's velocity assignment.
            running *= -1;
        }
    }
}
