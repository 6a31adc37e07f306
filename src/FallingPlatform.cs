/*
 * Drops a platform one second after the player touches it and puts it back when it reaches a
 * "spawner" trigger.
 */
using UnityEngine;
using System.Collections;

public class FallingPlatform : MonoBehaviour {

    Rigidbody2D RigidBody;

    Vector3 spawnpointVector3;

    float Delay = 1f;

    
    // Use this for initialization
    void Start () {
        RigidBody = GetComponent<Rigidbody2D>();
        
	}

    IEnumerator fall()
    {
        yield return new WaitForSeconds(Delay);
        RigidBody.isKinematic = false;
        yield return 0;
    }

    /// <summary>
    /// A player touch stores the current position as the reset point. A "spawner" hit returns
    /// there, clears velocity and makes the body kinematic so it hangs again.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            StartCoroutine(fall());
        }
        if (col.tag == "spawner")
        {
     
            transform.position = spawnpointVector3;
            RigidBody.velocity = Vector2.zero;
          
            RigidBody.isKinematic = true;
        }
        if (col.tag == "Player")
        {
            Debug.Log("aw");
            spawnpointVector3 = transform.position;
        }
    }
}
