using UnityEngine;

public class FlipGame : MonoBehaviour {

	#region Variable Declaration
	private SpawnScript spawn;
	private MoveCharacter moveChar;
	private CamerRunnerScript camerarunner;
	public GameObject character;
	private bool isFlipClicked;
	#endregion

	#region Methods
	/// <summary>
	/// Each contact with the player rotates the character by one degree about the x axis, and the
	/// next one rotates it back.
	/// </summary>
	void OnCollisionEnter(Collision other) {
		
		if(other.gameObject.tag == "Player") 
		{
			if(!isFlipClicked){
				Debug.Log ("I am in");
				SpawnScript.isColliderClicked = true;
				MoveCharacter.isColliderClicked = true;
				CamerRunnerScript.isFlipColliderClicked = true;
				character.transform.Rotate(Vector3.left);
			}else{
				SpawnScript.isColliderClicked = false;
				MoveCharacter.isColliderClicked = false;
				CamerRunnerScript.isFlipColliderClicked = false;
				character.transform.Rotate(Vector3.right);
			}
			isFlipClicked = !isFlipClicked;
		}
	}
	#endregion
}
