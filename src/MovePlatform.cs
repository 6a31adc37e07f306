/*
 * Moves the object through the point transforms in order, beginning at point[startingpoint].
 */
using UnityEngine;

public class MovePlatform : MonoBehaviour {

    public Transform[] point;
    public int startingpoint;
    public int targetpoint;
    public float speed;

    private float Speedup;

    // Use this for initialization
    void Start () {
        transform.position = point[startingpoint].position;
	}
	
	// Update is called once per frame
	void Update () {

        Move();

    }

    void Move()
    {
        transform.position = Vector2.MoveTowards(transform.position, point[targetpoint].position, speed * Time.deltaTime);
        // On reaching the target, targetpoint advances and wraps at the end; with 3 points it runs
        // 1, 2, 0, 1.
        if(transform.position == point[targetpoint].position)
        {
            targetpoint += 1;
            if(targetpoint == point.Length)
            {
                targetpoint = 0;
            }
        }
    }
}
