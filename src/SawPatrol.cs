/*
 * Moves along its local up axis and each frame turns that axis toward the current patrol point. It
 * cycles through patrolPoints and wraps back to the first.
 */
using UnityEngine;

public class SawPatrol : MonoBehaviour
{
    public Transform[] patrolPoints;
    public float speed;
    Transform currenPatrolPoint;
    int currentPatrolIndex;

    // Start is called before the first frame update
    void Start()
    {
        currentPatrolIndex = 0;
        currenPatrolPoint = patrolPoints[currentPatrolIndex];
    }

    // Update is called once per frame
    void Update()
    {
        // Translate works in local space, so up is whichever way the rotation set below is facing.
        transform.Translate(Vector3.up * Time.deltaTime * speed);
        if (Vector3.Distance(transform.position, currenPatrolPoint.position) < 0.1f)
        {
            if (currentPatrolIndex + 1 < patrolPoints.Length)
            {
                currentPatrolIndex++;
            }
            else
            {
                currentPatrolIndex = 0;
            }

            currenPatrolPoint = patrolPoints[currentPatrolIndex];
        }

        Vector3 moveDirection = currenPatrolPoint.position - transform.position;
        // Atan2 gives the world angle of the direction, and subtracting 90 lines local up with it.
        // A target straight to the right gives 0 - 90 = -90 degrees.
        float angle = Mathf.Atan2(moveDirection.y, moveDirection.x) * Mathf.Rad2Deg - 90;
        Quaternion targetRotation = Quaternion.AngleAxis(angle, Vector3.forward);
        // A maximum step of 180 degrees covers any turn, so the new facing takes effect at once.
        transform.rotation = Quaternion.RotateTowards(transform.rotation, targetRotation, 180);
    }
}
