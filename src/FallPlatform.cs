/*
 * Remembers where the platform was when the player touched it, drops it one second later, and
 * snaps it back, stopped and kinematic, when it enters a spawner-tagged trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FallPlatform : MonoBehaviour
{
    Transform spawnpoint;
    Rigidbody2D RigidBody;
    Vector3 spawnpointVector3;
    private float Delay = 1f;

    // Start is called before the first frame update
    void Start()
    {
        spawnpoint = GetComponent<Transform>();
        RigidBody = GetComponent<Rigidbody2D>();
    }

    IEnumerator fall()
    {
        yield return new WaitForSeconds(Delay);
        RigidBody.isKinematic = false;
        yield return 0;
    }

    private void OnTriggerEnter2D(Collider2D col)
    {   
        if(col.tag == "Player")
        {
            // The position saved below is stored in this same call, well before the one-second
            // wait ends.
            StartCoroutine(fall());
        }
        if(col.tag == "spawner")
        {
            // Until a player has touched the platform, this stored position is the default zero
            // vector.
            transform.position = spawnpointVector3;
            RigidBody.velocity = Vector2.zero;
            RigidBody.isKinematic = true;
        }
        if(col.tag == "Player")
        {
            Debug.Log("aw");
            spawnpointVector3 = transform.position;
        }
    }
}
