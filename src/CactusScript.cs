using UnityEngine;

public class CactusScript : MonoBehaviour {

	HUDScript hud;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	/// <summary>
	/// Each new entry by a Player-tagged collider costs one life.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			
			// decrease one life.
			hud.decreaseLive(1);
			
		}
	}
}
