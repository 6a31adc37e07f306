/*
 * Moves the object along the points of a PathDefinition enumerator. MoveTowards goes at constant
 * speed; lerp covers a fraction of the remaining distance each frame. Start fetches the enumerator
 * and advances to the first point. Update moves toward Current and steps to the next point once
 * within MaxDistanceToGoal. Movement stops while path is null or Current is null.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FollowPath : MonoBehaviour {
    public PathDefinition path;
    public float speed = 1;
    public float MaxDistanceToGoal = .1f;

    private IEnumerator<Transform> currentPoint;



    public enum FollowType
    {
        MoveTowards, lerp
    }

    public FollowType Type = FollowType.MoveTowards;

    // Use this for initialization
    public void Start()
    {

        if (path == null)
        {
            Debug.LogError("Path cannot be null", gameObject);
            return;
        }
        currentPoint = path.GetPathEnumerator();
        currentPoint.MoveNext();

        if (currentPoint.Current == null)
        {
            return;
        }
    }
    // Update is called once per frame
    public void Update()
    {

        if (currentPoint == null || currentPoint.Current == null)
        {
            return;
        }


        if (Type == FollowType.MoveTowards)
        {
            transform.position =
                Vector3.MoveTowards(transform.position,
                                currentPoint.Current.position,
                                Time.deltaTime * speed);

        }
        else if (Type == FollowType.lerp)
        {
            transform.position =
                Vector3.Lerp(transform.position,
                                currentPoint.Current.position,
                                speed * Time.deltaTime);
        }

        // Comparing squared lengths avoids a square root: with MaxDistanceToGoal 0.1 the threshold
        // becomes 0.01.
        var distanceTogoal = (transform.position - currentPoint.Current.position).sqrMagnitude;
        if (distanceTogoal < MaxDistanceToGoal * MaxDistanceToGoal)
        {
            currentPoint.MoveNext();
        }
    }
}
