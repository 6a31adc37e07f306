using UnityEngine;

public class BulletMove : MonoBehaviour
{
    public float speed;
    private bool facingRight = true;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Travels along its own left axis at speed units per second.
        transform.Translate(Vector3.left * Time.deltaTime * speed);
    }
    void flip()
    {
        facingRight = !facingRight;

        Vector3 Scaler = transform.localScale;
        Scaler.x *= -1;
        transform.localScale = Scaler;
    }
}
