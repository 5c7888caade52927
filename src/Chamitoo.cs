using UnityEngine;

public class Chamitoo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnCollisionEnter(Collision other) {
		if (other.gameObject.tag == "Player") {	
			Debug.Log("Player collided with Chamitoo");
			// Reloads scene index 0 from the build settings on any Player collision.
			Application.LoadLevel(0);
		}
	}
}
