/*
 * Tracks lives in the static startingLives, shows them in lifeText and reacts to triggers.
 * Spawners, spikes, "shigami" and fire cost a life, hearts add one and checkpoints set the respawn
 * point. After a hit, takingLife and immortal block further losses for immortaltime seconds while
 * the sprite blinks. Lives below zero lead to game over.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerHealth : MonoBehaviour {
    
    
	// this is for the immortal when the player get hurt/lose life.
    public bool immortal;
    [SerializeField]
    private float immortaltime;
    SpriteRenderer fadeOut;
	
	// Store the point in the spawner in this var
	 public static Vector3 RespawnPoint;
	
    /// when the player fall in spike it should decrease the amount 
    /// player get or substract a life/health
    /// we should ignore spike 
    bool takingLife;

    public Text lifeText;
    public static int startingLives = 3;

    public GameObject gameOver;
    public GameObject Win;

    public float fullhealth;

    Animator anim;
    Rigidbody2D rb;
    DelayInRespawning delayRespawning;
    Player player;

    void Start () {
        player = GetComponent<Player>();
        rb = GetComponent<Rigidbody2D>();
       
        anim = GetComponent<Animator>();
        fadeOut = GetComponent<SpriteRenderer>();
        delayRespawning = FindObjectOfType<DelayInRespawning>();

        // RespawnPoint is static, so every scene start resets it to the player's starting
        // position.
        RespawnPoint = transform.position;
	}
	
    

	void Update () {

        // Lives reach -1 only through a hit at 0. Clamping back to 0 makes the fade and game-over
        // screen start once rather than every frame.
        if (startingLives < 0)
        {
            startingLives = 0;
            StartCoroutine(FadeOut());
            StartCoroutine(secondsBeforeDisplay());
        }

        lifeText.text = "x     " + startingLives;

       
    }
	
    IEnumerator ImmortalTime()
    {
        // Callers set takingLife before starting this, so the body runs only when not already
        // immortal. After immortaltime it clears both flags, allowing damage again.
        if (!immortal && takingLife == true)
        {
            takingLife = true;
            immortal = true;
            StartCoroutine(fading());
            yield return new WaitForSeconds(immortaltime);
            immortal = false;
            takingLife = false;
        }
       
    }

    // this coroutine is for the fading effect when the player lose life/ taking life
    // character should move while the fading effect is being played
    IEnumerator fading()
    {
        // Checks immortal once per 0.2 s cycle and exits right after re-enabling the renderer, so
        // the sprite ends visible.
        while (immortal)
        {
            fadeOut.enabled = false;
            yield return new WaitForSeconds(0.1f);
            fadeOut.enabled = true;
            yield return new WaitForSeconds(0.1f);
        }
    }

    IEnumerator FadeOut()
    {
        while (true)
        {
            fadeOut.enabled = false ;
            yield return new WaitForSeconds(0.1f);
            fadeOut.enabled = false;
            yield return new WaitForSeconds(0.1f);

        }
    }
    

   void FixedUpdate()
    {
        
    }

 
    public IEnumerator secondsBeforeDisplay()
    {
        yield return new WaitForSeconds(0.5f);
        gameOver.SetActive(true);
        Time.timeScale = 0;
      

    }

    public IEnumerator secondsBeforeDisplayWin()
    {
        yield return new WaitForSeconds(0.3f);
        Win.SetActive(true);
        Time.timeScale = 0;
        

    }

    void OnTriggerEnter2D(Collider2D other)
    {
		// Costs a life unless takingLife is set, then moves the player to RespawnPoint. At -1
		// lives the respawn point becomes the current position, so the player stays put and hidden
		// while Update shows game over.
		if(other.tag == "spawner" )
		{
			if(!takingLife)
			{
				startingLives -= 1;
				takingLife = true;
			}
			
			if(startingLives == -1)
			{
				
				fadeOut.enabled = false ;
				RespawnPoint = transform.position;
				
			}
			transform.position = RespawnPoint;
			StartCoroutine(ImmortalTime());

        }

		else if(other.tag == "spike")
		{
            if (!takingLife)
            {
				startingLives -= 1;
				takingLife = true;
				StartCoroutine(ImmortalTime());
			}
		}

        else if(other.tag == "shigami")
        {
            if(!takingLife)
            {
                startingLives -= 1;
                takingLife = true;
                StartCoroutine(ImmortalTime());
            }
        }
        else if (other.tag == "fire")
        {
            if (!takingLife)
            {
                startingLives -= 1;
                takingLife = true;
                StartCoroutine(ImmortalTime());
            }
        }
        else if (other.tag == "heart")
        {
            // Adds a life with no upper limit and removes the pickup.
            startingLives = startingLives + 1;
            Destroy(other.gameObject);
        }

        if (other.tag == "CheckPoint")
        {
            RespawnPoint = transform.position;
        }

    }

}
