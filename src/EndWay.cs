/*
 * Toggles the direction shared by every Enemy each time a "ground" collider leaves this trigger.
 */
using UnityEngine;

public class EndWay : MonoBehaviour {
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.tag == "ground")
        {
            Enemy.facingLeft = !Enemy.facingLeft;
        }
    }
}
