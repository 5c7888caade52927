/*
 * Pushes the character 0.3 units right every physics step, turns Space into up to two upward
 * impulses and A into a short-lived bullet. Landing on an object tagged onGround resets the jump
 * count and the run animation.
 */
using UnityEngine;

public class MoveCharacterFlip : MonoBehaviour {

	//Other stuff (Gameplay!)
	private const int STATE_RUN = 2;
	private const int STATE_JUMP_START = 1;
	public bool _isGrounded;

	public GameObject characterJump;
	private Animator animator;

	int jumpCount = 0;
	private GameObject prefab;
	public GameObject bullet;
	bool jumpPressed;
	bool firePressed;

	int _currentAnimationState = STATE_RUN;
	string _currentDirection = "left";
	float jumpHeight = 9;

	void Start () {
		animator = GetComponent<Animator>();
	}

	// Key presses are read each frame and kept for the next physics step, since FixedUpdate can
	// run no time or several times in one frame.
	void Update () {
		jumpPressed |= Input.GetKeyDown (KeyCode.Space);
		firePressed |= Input.GetKeyDown (KeyCode.A);
	}

	void FixedUpdate (){
		transform.position = new Vector3(transform.position.x+0.3f, 
                                         transform.position.y,
                                         transform.position.z);

		if (jumpPressed) {
			jumpPressed = false;
			// The jump animation starts even after both jumps are spent, when no force is added.
			changeState(STATE_JUMP_START);

			if(jumpCount < 2){

				// Force scales with the step length: with a 0.02 s step, the first jump adds 19
				// and the second adds 10.
				if(jumpCount == 0){
					this.rigidbody.AddForce (Vector2.up * Time.deltaTime * 950);
				}
				else
				{
					this.rigidbody.AddForce (Vector2.up * Time.deltaTime * 500);
				}
				
				jumpCount++;
			}
			
		}
		
		if (firePressed) {
			firePressed = false;
			onFireClick();
			
		}

	}
		
		
	private void changeState(int state) {
		if (_currentAnimationState == state) {
			return;
		}
		switch (state) {
		case STATE_RUN:
			animator.SetInteger("state", STATE_RUN);
			break;
		case STATE_JUMP_START:
			animator.SetInteger("state", STATE_JUMP_START);
			break;
		}
		_currentAnimationState = state;
	}

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "onGround"){
	
			Debug.Log ("I am on the ground");
			// Only this reset allows new jumps, so a third jump needs a landing first.
			jumpCount = 0;
			Debug.Log("Jump Count "+ jumpCount);
			_isGrounded = true;
			changeState(STATE_RUN);
		}
	}
	

	public void onFireClick(){

		Debug.Log("Shooting");

		// The copy spawns at the bullet template's own position, not at this character's, and
		// lives half a second.
		prefab = (GameObject)Instantiate(bullet, bullet.transform.position, Quaternion.identity);
		prefab.SetActive(true);
		prefab.rigidbody.velocity = Vector3.right * 10;
		Destroy(prefab, 0.5f);
		
	}
		
		
		
	public void jumpCharacter(){
		
		Debug.Log("button clicked");
		
		// Moves back 0.3 units, cancelling one FixedUpdate step; no jump force is applied.
		transform.position = new Vector3(transform.position.x-0.3f, 
		                                 transform.position.y,
		                                 transform.position.z);
	}
		
		
	}
