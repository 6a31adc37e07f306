using UnityEngine;

public class ChasingPortalSpawnPoint : MonoBehaviour
{
    public Transform spawnPoint;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Teleports the player to spawnPoint, which must be assigned in the Inspector.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player")
        {
            col.transform.position = spawnPoint.position;
        }
    }
}
