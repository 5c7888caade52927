/*
 * Moves this saw upward each physics step and snaps it back to its starting local position once it
 * passes local height 9, so it loops; touching the player plays a hit sound and effects and takes
 * one life through the HUD on the Main Camera.
 */
using UnityEngine;

public class BuzzsawScript : MonoBehaviour {

	HUDScript hud;
	Vector3 originalPos;
	public GameObject blam;
	public GameObject hitPlayerEffect;

	public AudioClip hurtPlayerSound;
	public AudioSource hurtPlayerAudio;

	// Use this for initialization
	void Start () {

		hurtPlayerAudio = GameObject.FindGameObjectWithTag ("hurtPlayerSound")
			.GetComponent<AudioSource> ();

		// Reset target for MoveBuzzsaw, recorded before any movement.
		originalPos = this.transform.localPosition;
	}

	void FixedUpdate(){
		
		MoveBuzzsaw ();
		
	}

	void OnTriggerEnter(Collider col){

		if (col.tag == "Player") {

			// blam sound effect.
			Instantiate (blam, blam.transform.position, Quaternion.identity);

			hurtPlayerAudio.PlayOneShot(hurtPlayerSound);
			
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			
			// decrease one life.
			hud.decreaseLive(1);
			
			// play player hurt effect.
			Instantiate(hitPlayerEffect,col.transform.position, Quaternion.identity);
		
		}

	}


	private void MoveBuzzsaw (){

		// The limit is checked on local y, while the climb below adds to world y.
		if (this.transform.localPosition.y > 9f) {
			this.transform.localPosition = originalPos;
		} else {
			this.transform.position = new Vector3 (this.transform.position.x, 
			                                       this.transform.position.y + CONSTANTS.ENEMY_BUZZSAW_SPEED, this.transform.position.z);
		}
	}

}
