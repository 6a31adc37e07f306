using UnityEngine;

public class Destroy4th : MonoBehaviour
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
        // Tests its own tag: only a ground-tagged object removes itself.
        if(this.gameObject.tag == "ground")
        {
            Destroy(this.gameObject);
        }
    }
}
