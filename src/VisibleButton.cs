using UnityEngine;
using UnityEngine.UI;

public class VisibleButton : MonoBehaviour {
    
   Image invisible;

	// Use this for initialization
	void Start () {
        invisible = GetComponent<Image>();
        // Hides this object's Image from the first frame.
        invisible.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
