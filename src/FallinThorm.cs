/*
 * Stays kinematic until a Player-tagged collider enters its trigger, then falls under physics and
 * destroys itself 0.2 seconds after a collision.
 */
using UnityEngine;
public class FallinThorm : MonoBehaviour
{
    Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            rb.isKinematic = false;
        }
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            PlayerHealth isonhazard = col.gameObject.GetComponent<PlayerHealth>();
        }
        // This runs for a collision with anything, not only with the player.
        Destroy(this.gameObject, 0.2f);
    }
}
