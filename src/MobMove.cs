using UnityEngine;

public class MobMove : MonoBehaviour
{
    public float destroyTime;
    public float speed;

    Rigidbody2D mobRb;

    // Start is called before the first frame update
    void Start()
    {
        mobRb = GetComponent<Rigidbody2D>();
        // Removed destroyTime seconds after spawning; meanwhile moves left along its own axis.
        Destroy(this.gameObject, destroyTime);

    }
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left * Time.deltaTime * speed);
    }
}
