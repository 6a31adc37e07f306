/*
 * Keeps two background pieces leapfrogging around the camera. Once the camera passes shiftPointX,
 * the trailing piece jumps 94 units ahead. Once the camera falls more than 47 units behind that
 * point, the other piece jumps 94 units back. firstIsTrailing records which piece is behind.
 */
using UnityEngine;

public class BackgroundGeneration : MonoBehaviour {

    public Transform background1;
    public Transform background2;
    public Transform cam;
    private bool firstIsTrailing = true;
    /// <summary>
    /// Each forward swap raises this by 47: a camera at x 48 moves a piece and sets the point to
    /// 94.
    /// </summary>
    private float shiftPointX = 47f;

	// Update is called once per frame
	void Update () {
        // move background
        if (shiftPointX < cam.position.x)
        {
            if (firstIsTrailing)
            {
                background1.localPosition = new Vector3(background1.localPosition.x + 94, -2.4f, 0);
            }
            else
            {
                background2.localPosition = new Vector3(background2.localPosition.x + 94, -2.4f, 0);
            }
            shiftPointX += 47;
            firstIsTrailing = !firstIsTrailing;
        }

        // Move background the other direction
        if (shiftPointX > cam.position.x + 47)
        {
            if (firstIsTrailing)
            {
                background2.localPosition = new Vector3(background2.localPosition.x - 94, -2.4f, 0);
            }
            else
            {
                background1.localPosition = new Vector3(background1.localPosition.x - 94, -2.4f, 0);
            }
            shiftPointX -= 47;
            firstIsTrailing = !firstIsTrailing;
        }
        
    }
}
