/*
 * A pickup that scrolls left at platform speed and is destroyed past x -75. When the player
 * touches it, it plays a sound, spawns effects, grants a life through increaseLife and removes
 * itself.
 */
using UnityEngine;

public class HealthScript : MonoBehaviour 
{
	private HUDScript hud;
	public GameObject extraLife;
	public GameObject plusOne;
	public GameObject extraLifeEffect;
	public AudioClip extraLifeSound;
	public AudioSource extraLifeAudio;

	// Use this for initialization
	void Start () 
	{
		// Uses the AudioSource tagged coinSound, so this sound plays through the same source as
		// coins.
		extraLifeAudio = GameObject.FindGameObjectWithTag("coinSound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{	
		transform.position = new Vector3(transform.position.x-CONSTANTS.PLATFORM_SPEED, transform.position.y, transform.position.z);
		if(transform.position.x < -75)
			Destroy(gameObject);
	}
	
	void OnTriggerEnter(Collider col) 
	{
		if(col.tag == "Player") {
			Debug.Log("Health Collected");
			extraLifeAudio.PlayOneShot(extraLifeSound);
			Instantiate(plusOne, plusOne.transform.position, Quaternion.identity);
			//get the HUD script (so we can increase players lives)
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			// increaseLife restores nothing when no life is lost, but the pickup is consumed
			// either way.
			hud.increaseLife(1);
			Instantiate(extraLifeEffect, transform.position, Quaternion.identity);
			Destroy(gameObject);
		}
	}
}
