using UnityEngine;

public class InvisiblePlatforms : MonoBehaviour
{
    SpriteRenderer rend;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start; a player touch reveals it and it stays visible.
        rend = GetComponentInChildren<SpriteRenderer>();
        rend.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            rend.enabled = true;
        }
    }
}
