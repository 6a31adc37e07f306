/*
 * Walks an enemy left or right at its own speed and alternates random idle and walk periods.
 * Direction comes from the static facingLeft, which EndWay toggles, so all enemies turn together.
 */
using UnityEngine;

public class Enemy : MonoBehaviour {
	/// <summary>
	/// Each Enemy keeps its own speed; facingLeft is static, so every Enemy shares one direction.
	/// </summary>
	public float speed = 2f;
    public static bool  facingLeft = true ;
    Rigidbody2D rbEnemy;
    Animator arEnemy;
    float idle;
    float walk;
	
	void Start () {
        rbEnemy = GetComponent<Rigidbody2D>();
        arEnemy = GetComponent<Animator>();
        // Random.Range with int arguments excludes the maximum, so the first idle lasts 3 to 7
        // seconds.
        idle = Random.Range(3, 8);
    }
	
	void Update () {
        rbEnemy.velocity = new Vector2(facing() * speed, rbEnemy.velocity.y);
        arEnemy.SetFloat("speed", speed);
        GetComponent<SpriteRenderer>().flipX = facingLeft;
        Transform();
	}
    float facing()
    {
        return (facingLeft) ? -1 : 1;
    }
    /// <summary>
    /// When idle drops below zero, a 6 to 9 second walk starts at speed 2 (int Range(2, 3) only
    /// yields 2). When walk drops below zero, speed becomes 0 for a 3 to 5 second idle.
    /// </summary>
    void Transform()
    {
        if(idle > 0)
        {
            idle -= Time.deltaTime;
            if(idle < 0)
            {
                walk = Random.Range(6, 10);
                speed = Random.Range(2, 3);
            }
        }if (walk > 0)
        {
            walk -= Time.deltaTime;
            if (walk < 0)
            {
                idle = Random.Range(3, 6);
                speed = 0;
            }
        }
    }
    void OnCollisionEnter2D(Collision2D col)
    {
        if (col.gameObject.CompareTag("Player"))
        {
            PlayerHealth enemyCollision = col.gameObject.GetComponent<PlayerHealth>();
        }
    }
}
