using UnityEngine;

public class rotatingCoinsLevel6 : MonoBehaviour
{
    /// <summary>
    /// Static, so one flag controls every coin; any coin's Start resets it true.
    /// </summary>
    public static bool rotating;
    public float CoinsRotation = 0.2f;
    // Start is called before the first frame update
    void Start()
    {
       rotating = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (rotating)
        {
            transform.Rotate(new Vector3(0f, CoinsRotation, 0f));
        }
    }
}
