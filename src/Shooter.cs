using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shooter : MonoBehaviour
{
    public GameObject projectile;
    public float speedFactor;
    public float delay;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Shoots());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator Shoots()
    {
        while (true)
        {
            // First shot comes after delay seconds; the projectile prefab needs a Rigidbody2D.
            yield return new WaitForSeconds(delay);
            GameObject clone = Instantiate(projectile, transform.position, Quaternion.identity);
            // Fires along the local left, -transform.right, at speedFactor.
            clone.GetComponent<Rigidbody2D>().velocity = -transform.right * speedFactor;
        }
    }
}
