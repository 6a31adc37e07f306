using UnityEngine;

public class EnemyPortal1 : MonoBehaviour
{
    public GameObject projectile;
    SpriteRenderer rend;
	// Start is called before the first frame update
	void Start()
    {
        rend = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Spawns one projectile at this position per player entry, with no limit on repeats.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            Instantiate(projectile, transform.position, Quaternion.identity);
        }
    }
    
}
