using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyPortal : MonoBehaviour
{
    public GameObject projectile;
    public float delay;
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
    /// Each player entry starts the endless loop again, stopping the one that ran.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StopCoroutine("Shoots");
            StartCoroutine("Shoots");
        }
    }
    IEnumerator Shoots()
    {
        while (true)
        {
            // First spawn comes delay seconds after entry, then one every delay seconds.
            yield return new WaitForSeconds(delay);
            Instantiate(projectile, transform.position, Quaternion.identity);
        }
    }
}
