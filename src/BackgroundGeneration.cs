using UnityEngine;

/// <summary>
/// Two backgrounds 47 units wide leapfrog each other to follow the camera.
/// </summary>
public class BackgroundGeneration : MonoBehaviour {

    public Transform background1;
    public Transform background2;
    public Transform cam;
    private bool whichOne = true;
    /// <summary>
    /// The camera x past which the trailing background jumps ahead; it moves in steps of 47.
    /// </summary>
    private float currentHeight = 47f;

	// Update is called once per frame
	void Update () {
        // move background
        if (currentHeight < cam.position.x)
        {
            if (whichOne)
            {
                // Moving 94, two widths, puts the trailing background ahead of the leading one.
                background1.localPosition = new Vector3(background1.localPosition.x + 94, -2.4f, 0);
            }
            else
            {
                background2.localPosition = new Vector3(background2.localPosition.x + 94, -2.4f, 0);
            }
            currentHeight += 47;
            // Records which background is now trailing.
            whichOne = !whichOne;
        }

        // Move background the other direction
        if (currentHeight > cam.position.x + 47)
        {
            if (whichOne)
            {
                background2.localPosition = new Vector3(background2.localPosition.x - 94, -2.4f, 0);
            }
            else
            {
                background1.localPosition = new Vector3(background1.localPosition.x - 94, -2.4f, 0);
            }
            currentHeight -= 47;
            whichOne = !whichOne;
        }
        
    }
}
