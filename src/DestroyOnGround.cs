using UnityEngine;

public class DestroyOnGround : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Removes itself on entering any trigger tagged onGround, not ground.
        if(other.gameObject.tag =="onGround")
        {
            Destroy(this.gameObject);
        }
    }
}
