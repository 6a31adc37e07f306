using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The points that FollowPath walks: in order, then back again, for as long as it is walked.
/// </summary>
public class PathDefinition : MonoBehaviour {
    public Transform[] points;

    public IEnumerator<Transform> GetPathEnumerator()
    {
        // With no points there is nothing to walk.
        if (points == null || points.Length < 1)
        {
            yield break;
        }

        int direction = 1;
        int index = 0;
        while (true)
        {
            yield return points[index];

            if (points.Length == 1)
            {
                continue;
            }
            // Turns back at either end.
            if (index <= 0)
            {
                direction = 1;
            }
            else if (index >= points.Length - 1)
            {
                direction = -1;
            }
            index += direction;
        }
    }
}
