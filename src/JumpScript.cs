/*
 * Handles a jump button. Each press plays the jump sound, pushes the character's rigidbody upward
 * and switches its MoveCharacter component to the jump-start state, with two pressed jumps counted
 * in a shared static counter.
 */
using UnityEngine;

public class JumpScript : MonoBehaviour 
{
	public GameObject character;
	
	/// <summary>
	/// Static, so every JumpScript shares it. It goes up by one on each press, even after it
	/// reaches 2 and the press adds no force.
	/// </summary>
	public static int jumpCount = 0;
	public bool _isGrounded = false;
	
	public AudioSource jumpAudio;
	public AudioClip  jumpSound;

	private Animator animator;

	void Start () 
	{
		jumpAudio = GameObject.FindGameObjectWithTag ("jumpSound").GetComponent<AudioSource> ();
	}
	
	void Update () 
	{
	}
	
	
	void OnClick()
	{
		onBtnJumpClick ();
	}
	
	public void onBtnJumpClick()
	{
		if (jumpCount < 2) 
		{
			jumpAudio.PlayOneShot(jumpSound);
			if (jumpCount == 0) 
			{
				// The first jump gets a force of 62; the second gets 40.
				character.rigidbody.AddForce (Vector2.up * 62);

				transform.gameObject.GetComponent<MoveCharacter>().changeState(MoveCharacter.STATE_JUMP_START);
				
			} 
			else if(_isGrounded == false) 
			{
				character.rigidbody.AddForce (Vector2.up * 40);

			    transform.gameObject.GetComponent<MoveCharacter>().changeState(MoveCharacter.STATE_JUMP_START);
				
				
			} 
			else 
			{
				character.rigidbody.AddForce (Vector2.up * 40);
				transform.gameObject.GetComponent<MoveCharacter>().changeState(MoveCharacter.STATE_JUMP_START);
			}
		}
		jumpCount++;
	}
	

}
