using UnityEngine;

public class NoRotation : MonoBehaviour
{
    public float rotatingSpear;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rotates rotatingSpear degrees each frame; zero leaves it still.
        transform.Rotate(new Vector3(0f, 0f, rotatingSpear));
    }
}
