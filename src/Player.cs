using UnityEngine;

/// <summary>
/// Runs left and right with the arrow keys, jumps with Space, measures how far it has run and
/// collects coins.
/// </summary>
public class Player : MonoBehaviour {

    public float speed = 5f;
    public float jumpSpeed = 7f;
    // coins added to the total for each coin picked up
    public int coinValue = 100;
    public float metercount;

    Rigidbody2D rb;
    float startX;

	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody2D>();
        startX = transform.position.x;
	}
	
	// Update is called once per frame
	void Update () {
        float move = 0f;
        if (Input.GetKey(KeyCode.RightArrow))
        {
            move = 1f;
        }
        if (Input.GetKey(KeyCode.LeftArrow))
        {
            move = -1f;
        }
        // Keeps the vertical speed from physics; a negative x scale faces left.
        rb.velocity = new Vector2(move * speed, rb.velocity.y);
        if (move != 0)
        {
            transform.localScale = new Vector3(move * Mathf.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        }

        // Jumps only while not already moving up or down.
        if (Input.GetKeyDown(KeyCode.Space) && rb.velocity.y == 0)
        {
            rb.velocity = new Vector2(rb.velocity.x, jumpSpeed);
        }
	}

    public void MeterScore()
    {
        metercount = transform.position.x - startX;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "coin")
        {
            Score.AddMoney(coinValue);
            Destroy(other.gameObject);
        }
    }
}
