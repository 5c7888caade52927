using UnityEngine;

public class CoinCollectionScript : MonoBehaviour {
	
	HUDScript hud;
	
	//Sound when collecing coins
	public GameObject coinEffect;
	public AudioClip coinSound;
	
	public GameObject coin;
	
	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {		
	}
	
	/// <summary>
	/// Adds 10 per collision with a coins-tagged object; the coin count and the coin itself stay
	/// untouched.
	/// </summary>
	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "coins") {
			
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			//increase scores
			hud.increaseScore(10);
			
			//play coin collect sound
			audio.PlayOneShot(coinSound);
			
			//play coin collect effect.
			Instantiate(coinEffect, this.transform.position, Quaternion.identity);
		}
	}
	
}
