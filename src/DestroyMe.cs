using UnityEngine;

public class DestroyMe : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Removes this object about one second after its first frame.
        Destroy(gameObject, 1f);
	}
}
