/*
 * Destroys any object tagged "Player" that enters this trigger.
 */
using UnityEngine;

public class EnemyDamage : MonoBehaviour {

   void OnTriggerEnter2D( Collider2D other)
    {
        if(other.tag == "Player")
        {
            Destroy(other.gameObject);
        }
    }	
}
