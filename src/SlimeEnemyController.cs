/*
 * Drives a slime enemy that chases and hops toward the first Player-tagged object while within
 * minXDif horizontally, moving through Controller2D under its own gravity with vertical speed
 * capped. Its speed pulses as speedUp and slowDown reschedule each other, and each hit tints it
 * red for half a second.
 */
using UnityEngine;

[RequireComponent (typeof (Controller2D))]
public class SlimeEnemyController : MonoBehaviour {

	public float jumpHeight = 8;
	public float timeToJumpApex = .4f;
	public float moveSpeed = 3;
    public float maxYSpeed = 15;

	public int enemyHealth;
	public int enemyMaxHealth;

    public float minXDif = 20f;
    public float minYDif = 20f;
    public int damage;

    public int direction;
    public bool facingRight;

    float gravity;

	float jumpVelocity;

    Vector3 velocity;
    Controller2D controller;

    GameObject player;

    // Use this for initialization
    void Start () {
        facingRight = false;
        player = GameObject.FindGameObjectsWithTag("Player")[0];
        controller = GetComponent<Controller2D>();
        gravity = -10;
        // With gravity -10 and timeToJumpApex 0.4 this gives 10 * 0.4 + 1 = 5 units per second
        // upward.
        jumpVelocity = -gravity * timeToJumpApex+1f;
        direction = 0;
        // Starts the endless speed cycle: with moveSpeed 3 it runs at 5 for 2 seconds, then 3 for
        // 4 seconds, and repeats.
        speedUp();
    }
	
	// Update is called once per frame
	void Update () {
        direction = 0;
        float dif = player.transform.position.x - transform.position.x;
        // Outside minXDif, direction stays 0, so the slime only falls.
        if (Mathf.Abs(dif) < minXDif) {
            if (dif < 0)
            {
                direction = -1;
            }
            else
            {
                direction = 1;
            }
        }

        if (facingRight && (direction < 0)) {
            Flip();
        }

        else if (!facingRight && (direction > 0)) {
            Flip();
        }

        // Zeroing on a floor or ceiling hit keeps gravity from building up while the slime rests
        // against it.
        if (controller.collisions.above || controller.collisions.below) {
			velocity.y = 0;
		}
        velocity.x = direction * moveSpeed;

        velocity.y += gravity * Time.deltaTime;

        if (velocity.y > maxYSpeed) {
            velocity.y = maxYSpeed;
        }

        if (velocity.y < -maxYSpeed) {
            velocity.y = -maxYSpeed;
        }

        // The jump is added after clamping, so a grounded slime leaves the floor at about
        // jumpVelocity whatever maxYSpeed is.
        if(Mathf.Abs(dif)<minXDif && controller.collisions.below)
        {
            velocity.y += jumpVelocity;
        }
		controller.Move (velocity * Time.deltaTime);
	}

    void Flip() {
        facingRight = !facingRight;
        Vector3 temp = transform.localScale;
        temp.x *= -1;
        transform.localScale = temp;
    }
    void FlipGravity(){
	    gravity = gravity * -1;
	}

    public void decrementHealth(int damage){
        enemyHealth -= damage;
        if(enemyHealth <= 0){
            Destroy(transform.gameObject);
        }
        GetComponent<SpriteRenderer>().color = (Color.red);
        Invoke("toggleImmunity", .5f);
    }

    void toggleImmunity(){
        GetComponent<SpriteRenderer>().color = (Color.white);
    }
    void slowDown()
    {
        moveSpeed -= 2;
        Invoke("speedUp",4);
    }
    void speedUp()
    {
        moveSpeed += 2;
        Invoke("slowDown", 2);
    }
}
