using UnityEngine;

public class RotatingPortal : MonoBehaviour
{
    public float RotatingSpeed = 8f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // RotatingSpeed is degrees per frame, not per second.
        transform.Rotate(new Vector3(0f, 0f, RotatingSpeed));
    }
}
