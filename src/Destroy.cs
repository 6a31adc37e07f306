using UnityEngine;

public class Destroy : MonoBehaviour
{
    Score score;
    DelayInRespawning delayRespawning;

    // Start is called before the first frame update
    void Start()
    {
        score = FindObjectOfType<Score>();
    }

    // Update is called once per frame
    void Update()
    {
        // Searched again every frame, so a newly created DelayInRespawning is picked up.
        delayRespawning = FindObjectOfType<DelayInRespawning>();
    }
    
}
