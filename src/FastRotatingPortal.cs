using UnityEngine;

public class FastRotatingPortal : MonoBehaviour
{
    public float rotatingPortal;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Turns rotatingPortal degrees per frame, so speed follows frame rate.
        transform.Rotate(new Vector3(0f, 0f, rotatingPortal));
    }
}
