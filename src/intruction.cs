using UnityEngine;

/// <summary>
/// Start and Update are empty, so this does nothing per frame.
/// </summary>
public class intruction : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
