using UnityEngine;

public class FallingObjects : MonoBehaviour {

	public int speed;
	// Use this for initialization
	void Start () {
	
		// The int overload gives 10 to 14.
		speed = Random.Range (10, 15);
	
	}
	
	// Update is called once per frame
	void Update () {
        transform.Translate(Vector3.down * Time.deltaTime * speed);
        // Below y -9.65 the object is recycled to height 14 at a random x from 30 to 95.
        if (transform.position.y < -9.65) {
		    transform.position = new Vector3(Random.Range(30, 95f), 14, 0);
		}
        }
	}
