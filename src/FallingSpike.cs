using UnityEngine;

public class FallingSpike : MonoBehaviour
{
    public int speed;
    

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.down * Time.deltaTime * speed);

        // Below y -13 it reappears at height 6 with a random x between -8.13 and 10.
        if(transform.position.y < -13f)
        {
            transform.position = new Vector3(Random.Range(-8.13f, 10f), 6f, 0f);
        }
    }
}
