using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public float TargetAspect;
    // Start is called before the first frame update
    void Start()
    {
        float currentAspect = (float) Screen.width / Screen.height;
        // Below 1 means narrower than TargetAspect, e.g. 1.33 / 1.78 gives 0.75.
        float scaleHeight = currentAspect / TargetAspect;

        Camera camera = GetComponent<Camera>();
        if (scaleHeight < 1.0f)
        {

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
