using UnityEngine;

public class DestroyBullet : MonoBehaviour
{
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
            // Removes the object about three seconds after its first frame.
            Destroy(this.gameObject, 3f);
    }
}
