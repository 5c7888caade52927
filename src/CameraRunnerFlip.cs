using UnityEngine;

public class CameraRunnerFlip : MonoBehaviour {

	public Transform player;
	
	//whether we commit a flip in endless runner mode
	public bool isFlipColliderClicked;
	
	private float timer = 8.0f;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Resets x and y to zero every frame, keeping only z.
		transform.position = new Vector3(0,0, transform.position.z);

	}

	private void changeTimer(){
		timer = timer * -1f;
	}
}
