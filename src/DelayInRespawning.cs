/*
 * Finds the PlayerHealth object once at start. Respawn waits respawnDelay seconds, then moves that
 * player to the static PlayerHealth.RespawnPoint.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class DelayInRespawning : MonoBehaviour
{
    public float respawnDelay = 3;

    PlayerHealth player;
    public GameObject lifeEffect;

    void Start()
    {
        player = FindObjectOfType<PlayerHealth>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Respawn()
    {
        StartCoroutine("Delay");
    }
    public IEnumerator Delay()
    {
        // With the default of 3, the player moves three seconds after Respawn is called.
        yield return new WaitForSeconds(respawnDelay);
        player.transform.position = PlayerHealth.RespawnPoint;
    }
}
