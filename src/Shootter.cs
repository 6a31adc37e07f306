/*
 * Start launches two endless coroutines, and each one fires a copy of projectile every 4 seconds.
 * One fires along local right and the other along local up, both at speed 5.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Shootter : MonoBehaviour
{
    public GameObject projectile;
    float speed = 5f;
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(Shoots());
        StartCoroutine(Shoots1());
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    IEnumerator Shoots()
    {
        while (true)
        {
            // Integer Random.Range leaves out the maximum, so Range(4, 5) always returns 4.
            yield return new WaitForSeconds(Random.Range(4, 5));
            GameObject clone = Instantiate(projectile, transform.position, Quaternion.identity);
            // The projectile prefab needs a Rigidbody2D here, since its velocity is set directly.
            clone.GetComponent<Rigidbody2D>().velocity = transform.right * speed;
        }
    }
    IEnumerator Shoots1()
    {
        while (true)
        {
            yield return new WaitForSeconds(Random.Range(4, 5));
            GameObject clone1 = Instantiate(projectile, transform.position, Quaternion.identity);
            clone1.GetComponent<Rigidbody2D>().velocity = transform.up * speed;
        }
    }
}
