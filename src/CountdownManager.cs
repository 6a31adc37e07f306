using UnityEngine;
using UnityEngine.UI;

public class CountdownManager : MonoBehaviour
{
    /// <summary>
    /// Raised by Countdown.startCountdownNow when a countdown should begin.
    /// </summary>
    public bool countdown;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
