using UnityEngine;

public class SpawnpointFlag : MonoBehaviour
{
    Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Any trigger entry, not only the player, fires both UP and Idle.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        anim.SetTrigger("UP");
        anim.SetTrigger("Idle");
    }
}
