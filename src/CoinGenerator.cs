using UnityEngine;

public class CoinGenerator : MonoBehaviour {

	/// <summary>
	/// Static: shared by all coins and kept across scene loads.
	/// </summary>
	public static int coinsCollected = 0;

	HUDScript hud;
	public GameObject coins;

	public GameObject coinEffect;
	public AudioClip coinClip;
	public AudioSource coinSound;



	// Use this for initialization
	void Start () 
	{
		coinSound = GameObject.FindGameObjectWithTag("coinSound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		// Per frame, so speed follows frame rate: 0.35 at 60 fps is 21 units a second.
		transform.position -= new Vector3(CONSTANTS.PLATFORM_SPEED,0,0);
		if(transform.position.x < -75.0f){
			Destroy(gameObject);
		}

	}

	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {

			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			
			// increase scores.
			hud.increaseScore(10);

			//play coin sound.
			coinSound.PlayOneShot(coinClip);

			//increase collected coins.
			coinsCollected++;
			Debug.Log("Coins: " + coinsCollected);
			hud.coins.text = coinsCollected.ToString ();

			//play coin collect effect.
			Instantiate(coinEffect, transform.position, Quaternion.identity);
			// Removed on pickup so one coin scores once.
			Destroy(gameObject);

		}
	}
}
