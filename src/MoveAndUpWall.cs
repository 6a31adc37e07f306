/*
 * Moves the OriginalPos transform back and forth between two points: its own start and
 * nextTransform's start, both read once in Start.
 */
using UnityEngine;

public class MoveAndUpWall : MonoBehaviour
{
    Vector3 positionA, positionB, NextPos;
    public Transform OriginalPos, nextTransform;
    float Speed = 1;

    // Start is called before the first frame update
    void Start()
    {
        positionA = OriginalPos.position;
        positionB = nextTransform.position;
        NextPos = positionB;
    }

    // Update is called once per frame
    void Update()
    {
        Move();
    }
    void Move()
    {
        // Each frame covers Speed times deltaTime of the remaining gap, so the motion slows near
        // the target. At 60 fps that is about 1/60 of the gap.
        OriginalPos.position = Vector3.Lerp(OriginalPos.position, NextPos, Speed * Time.deltaTime);
        // This 0.1 tolerance is needed because an eased approach never lands exactly on the
        // target.
        if (Vector3.Distance(OriginalPos.position, NextPos) <= 0.1)
        {
            NextDestination();
        }
    }
    void NextDestination()
    {
        NextPos = NextPos != positionA ? positionA : positionB;
    }
}
