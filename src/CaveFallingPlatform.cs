/*
 * When a Player-tagged collider enters the trigger, a coroutine jitters the body sideways for a
 * set time, then turns off isKinematic so physics lets it fall.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CaveFallingPlatform : MonoBehaviour
{
    float falltime;
    Rigidbody2D platform;

	// Start is called before the first frame update
	void Start()
    {
        platform = GetComponent<Rigidbody2D>();
    }
    IEnumerator platformShake(float falltime)
    {
        while (falltime > 0)
        {
            // Only x gets a random offset of at most 0.01 units per step, and y stays where it is.
            platform.position = new Vector2(platform.position.x + Random.insideUnitSphere.x * 0.01f, platform.position.y);
            yield return new WaitForSeconds(0.001f);
            // A 0.001 second wait cannot resume sooner than the next frame, so subtracting frame
            // time counts down roughly the elapsed seconds.
            falltime -= Time.deltaTime;
        }
        platform.isKinematic = false;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            // Both bounds are 1, so the shake always lasts a countdown of 1.
            StartCoroutine(platformShake(Random.Range(1f, 1f)));
        }
    }
}
