using UnityEngine;

public class DestroyBulletmove : MonoBehaviour
{
    public float destroyTime;

    // Start is called before the first frame update
    void Start()
    {
        // destroyTime seconds is the lifetime cap; touching anything tagged ground ends it sooner.
        Destroy(this.gameObject, destroyTime);
    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.gameObject.tag=="ground")
        {
           Destroy(this.gameObject);
        }
    }
}
