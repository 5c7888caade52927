/*
 * When a Player-tagged collider enters this trigger, plays the hurt clip on the audio source found
 * by tag in Start. It then spawns blam at its template's position and hitPlayerEffect at the
 * player, and removes one life through Main Camera's HUDScript.
 */
using UnityEngine;

public class RobotEnemies : MonoBehaviour {

	HUDScript hud;
	public GameObject blam;
	public GameObject hitPlayerEffect;
	public AudioClip hurtPlayerSound;
	public AudioSource hurtPlayerAudio;
	
	void Start () {

		hurtPlayerAudio = GameObject.FindGameObjectWithTag("hurtPlayerSound").GetComponent<AudioSource>();
	}
	
	
	void Update () {
	
	}

	void OnTriggerEnter (Collider col)
	{
			if (col.tag == "Player") {
			Debug.Log ("Collided With Enemy");
			hurtPlayerAudio.PlayOneShot(hurtPlayerSound);
			Instantiate (blam, blam.transform.position, Quaternion.identity);
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			hud.decreaseLive (1);

			Instantiate (hitPlayerEffect, col.transform.position, Quaternion.identity);
		
		}
	}
}
