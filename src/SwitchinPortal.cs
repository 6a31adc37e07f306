/*
 * Once per second it spawns one of three prefabs, picked at random, at this object's position.
 * Because NextSpawn starts at 0, the first spawn happens on the first frame.
 */
using UnityEngine;

public class SwitchinPortal : MonoBehaviour
{
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;

    private float spawnRate;
    public static bool rotating;

    private float NextSpawn;
    private int WhatToRespawn;

    void Start()
    {
        spawnRate = 1.0f;
        NextSpawn = 0.0f;
    }

    // Update is called once per frame
    void Update()
    {
        if (Time.time > NextSpawn)
        {
            // Integer Random.Range leaves out 4, so this gives 1, 2 or 3, one for each case.
            WhatToRespawn = Random.Range(1, 4);

            switch(WhatToRespawn)
            {
                case 1:
                    Instantiate(prefab1, transform.position, Quaternion.identity);
                    break;
                case 2:
                    Instantiate(prefab2, transform.position, Quaternion.identity);
                    break;
                case 3:
                    Instantiate(prefab3, transform.position, Quaternion.identity);
                    break;
            }

            // The next time is counted from now, not from the previous target, so a slow frame
            // delays later spawns rather than bunching them up.
            NextSpawn = Time.time + spawnRate;
        }
    }
}
