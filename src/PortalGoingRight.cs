using UnityEngine;

public class PortalGoingRight : MonoBehaviour
{
    SpriteRenderer rend;
    Rigidbody2D rb;
    public Transform spawnPoint;

    float speed = 5f;


    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        rend = GetComponentInChildren<SpriteRenderer>();
        rend.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Starts hidden; a player touch reveals it and sends it right at 5 units per second.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            rb.velocity = Vector2.right * speed;
            rend.enabled = true;
        }
    }

}
