/*
 * Keeps a swinging body moving by raising its angular velocity to velocityThreshold. It does this
 * only while the body turns the same way it tilts and is still inside the push range for that
 * side.
 */
using UnityEngine;

public class Pendulum : MonoBehaviour
{    
    public Rigidbody2D penBd;
    public float leftPushRange;
    public float rightPushRange;
    public float velocityThreshold;

    // Start is called before the first frame update
    void Start()
    {
        penBd = GetComponent<Rigidbody2D>();
        penBd.angularVelocity = velocityThreshold;
    }

    // Update is called once per frame
    void Update()
    {
        Push();
    }

    public void Push()
    {
        // rotation.z is the quaternion's z component, the sine of half the angle, and not degrees.
        // A 30° tilt gives about 0.26, and both push ranges use this unit.
        if(transform.rotation.z > 0)
        {
            if(transform.rotation.z < rightPushRange && penBd.angularVelocity > 0
                && penBd.angularVelocity < velocityThreshold * 1)
            {
                // The speed is only raised when it is below the threshold, and faster swings are
                // left alone.
                penBd.angularVelocity = velocityThreshold * 1;
            }
        }
        else if (transform.rotation.z < 0)
        {
            if (transform.rotation.z > leftPushRange && penBd.angularVelocity < 0
                && penBd.angularVelocity > velocityThreshold * -1)
            {
                penBd.angularVelocity = velocityThreshold * -1;
            }
        }
    }
}
