using UnityEngine;

public class mobBullet : MonoBehaviour
{
    public float speed;
    public Player player;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Sets horizontal velocity from speed each frame, keeping vertical velocity from physics.
        GetComponent<Rigidbody2D>().velocity = new Vector2(speed, GetComponent<Rigidbody2D>().velocity.y);

        if (player.transform.localScale.x < 0)
        {
            speed = -Mathf.Abs(speed);
        }
    }
    /// <summary>
    /// Any trigger contact destroys the bullet.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        Destroy(this.gameObject);
    }
}
