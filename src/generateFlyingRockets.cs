/*
 * Moves this rocket left by CONSTANTS.ROCKET_SPEED each frame and destroys it past x = -75.
 * Touching a Player-tagged collider plays the hurt sound, spawns blam at the prefab's own position
 * and a hit effect at the player, and takes one life through the HUDScript on Main Camera.
 */
using UnityEngine;

public class generateFlyingRockets : MonoBehaviour {
    HUDScript hud;
    public GameObject blam;
	public GameObject hitPlayerEffect;
	public AudioClip hurtPlayerSound;
	public AudioSource hurtPlayerAudio;
	// Use this for initialization
	void Start () {
        
	    hurtPlayerAudio = GameObject.FindGameObjectWithTag("hurtPlayerSound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = new Vector3(transform.position.x - CONSTANTS.ROCKET_SPEED,transform.position.y,transform.position.z);
		
		if(transform.position.x < -75)
		{
			Destroy(gameObject);
		}
	}
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			Debug.Log ("Collided With Enemy");
			hurtPlayerAudio.PlayOneShot(hurtPlayerSound);
			Instantiate(blam,blam.transform.position,Quaternion.identity);
            hud = GameObject.Find("Main Camera").GetComponent<HUDScript>();
            hud.decreaseLive(1);
            Instantiate(hitPlayerEffect,col.transform.position,Quaternion.identity);
		}
	}
}
