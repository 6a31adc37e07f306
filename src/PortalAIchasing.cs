using UnityEngine;

public class PortalAIchasing : MonoBehaviour
{
    public Transform spawnPoint;

    private float rotating = 4f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        float WhatToRotate = Random.Range(4f, 4f);

        // Spins a fixed 4 degrees per frame, so rotation speed follows frame rate.
        transform.Rotate(new Vector3(0f, 0f, rotating));
    }
    /// <summary>
    /// Teleports the player to spawnPoint.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            other.transform.position = spawnPoint.position;
        }
    }

}
