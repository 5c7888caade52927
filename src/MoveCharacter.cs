/*
 * Tracks this character's animation state. On hitting an object tagged onGround, it clears the
 * static JumpScript.jumpCount, which all instances share, marks its own JumpScript as grounded and
 * returns to the run animation.
 */
using UnityEngine;

public class MoveCharacter : MonoBehaviour {

	//Other stuff (Gameplay!)
	public const int STATE_RUN = 2;
	public const int STATE_JUMP_START = 1;

	private Animator animator;
	private GameObject prefab;

	private bool isJumping;
	private JumpScript jumpScript = new JumpScript();

	int _currentAnimationState = STATE_RUN;
	string _currentDirection = "left";

	public GameObject bullet;
	float jumpHeight = 9;
	public static bool isColliderClicked = false;

	void Start () {

		animator = GetComponent<Animator>();

		}

	void FixedUpdate (){
		
}		
		
	public void changeState(int state) {
		// A repeated state is ignored; a value other than the two constants is stored but never
		// sent to the Animator.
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
		if (col.gameObject.tag == "bottomCollider") {
			
			Debug.Log ("I collided with " + col.gameObject.tag);
					}

		if(col.gameObject.tag == "onGround"){

			JumpScript.jumpCount = 0;
			jumpScript._isGrounded = true;
			changeState(STATE_RUN);
		}
	}
}
