using UnityEngine;

public class RotationCoins : MonoBehaviour {

   
    // roration for the coins
    public float CoinsRotation = 0.2F;

    // this bool is to stop the roration of the coins
    public static bool rotating; 


    // Use this for initialization
    void Start () {
        // Every coin's Start sets the shared flag true.
        rotating = true;
	}
	
	// Update is called once per frame
	void Update () {


        // coins rotation
        if (rotating)
        {
            // Fixed degrees per frame, so spin speed follows frame rate and ignores timeScale.
            transform.Rotate(new Vector3(0F, CoinsRotation, 0F));
        }
	}

}
