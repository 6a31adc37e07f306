using UnityEngine;

public class SpearRotate : MonoBehaviour
{
    public float rotatingSpear;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Degrees per frame, so turning speed varies with frame rate.
        transform.Rotate(new Vector3(0f, 0f, rotatingSpear));
    }
}
