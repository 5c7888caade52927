using UnityEngine;

public class DecreasePlayerLife : MonoBehaviour 
{
	private HUDScript hud;
	public GameObject hitPlayerEffect;
	public AudioClip hurtPlayerSound;
	public AudioSource hurtPlayerAudio;
	public GameObject blam;

	// Use this for initialization
	void Start () 
	{
		hurtPlayerAudio = GameObject.FindGameObjectWithTag("hurtPlayerSound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	void OnTriggerEnter(Collider col)
	{ 
		if(col.tag == "Player")
		{
			// Spawns the hit effect at the prefab's own stored position, not where the player was
			// struck.
			Instantiate(blam, blam.transform.position, Quaternion.identity);
			hurtPlayerAudio.PlayOneShot(hurtPlayerSound);
			//get the HUD script (so we can decrease players lives)
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			Instantiate(hitPlayerEffect, col.transform.position, Quaternion.identity);
			// Each contact costs exactly one life; HUDScript greys the icon and ends the run on
			// the third loss.
			hud.decreaseLive(1);
		}
	}
}
