using UnityEngine;

public class Electric : MonoBehaviour
{
    Collider2D elec;

    // Start is called before the first frame update
    void Start()
    {
        elec = GetComponent<Collider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Public switches for the collider; while disabled it gets no trigger or collision callbacks.
    /// </summary>
    public void OnCol()
    {
        elec.enabled = true;
    }
    public void offCol()
    {
        elec.enabled = false;
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        
    } 
}
