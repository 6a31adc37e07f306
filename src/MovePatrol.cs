/*
 * Walks through patrolPoints in order and wraps to the first point after the last. It moves toward
 * the current point one axis at a time, and patrolPoints must hold at least one entry.
 */
using UnityEngine;

public class MovePatrol : MonoBehaviour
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
        // Coming within 1 unit counts as arriving, and then the index moves on.
        if (Vector3.Distance(transform.position, currenPatrolPoint.position) < 1f)
        {
            // With three points the index goes 0, 1, 2, 0 and so on.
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

        // Each axis gets its own full-speed step, so the x and y steps add up. A diagonal move
        // therefore covers about 1.41 times speed. Translate works in local space, so these axes
        // turn with the object.
        Vector3 moveDirection = currenPatrolPoint.position - transform.position;

        if (moveDirection.x < 0)
        {
            transform.Translate(Vector3.left * Time.deltaTime * speed);
        }

        if (moveDirection.x > 0)
        {
            transform.Translate(Vector3.right * Time.deltaTime * speed);
        }

        if (moveDirection.y > 0)
        {
            transform.Translate(Vector3.up * Time.deltaTime * speed);
        }

        if (moveDirection.y < 0)
        {
            transform.Translate(Vector3.down * Time.deltaTime * speed);
        }
    }
}
