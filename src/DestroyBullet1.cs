/*
 * Destroys any bullet-tagged object that enters this trigger and leaves this object in place.
 */
using UnityEngine;

public class DestroyBullet1 : MonoBehaviour
{

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "bullet")
        {
            Destroy(other.gameObject);
        }
    }
}
