using UnityEngine;

public class FireMoveUP : MonoBehaviour
{
    public float speed = 3f;
    Rigidbody2D rb;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        rb.velocity = Vector2.up * speed;

        // Above y 15 it wraps back to y -20 at the same x.
        if(transform.position.y > 15)
        {
            transform.position = new Vector2(transform.position.x, -20);
        }
    }
}
