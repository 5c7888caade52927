/*
 * Acts as a kill zone. Anything that collides with it is destroyed. When the player hits it, the
 * run's score and coins are first saved to PlayerPrefs and the Retry scene is loaded.
 */
using UnityEngine;

public class DestroyerScript : MonoBehaviour {

	#region Methods
	void OnCollisionEnter(Collision other) {
		Debug.Log("Destroying Game Object " + other.gameObject.name);
		if(other.gameObject.tag == "Player") {
			PlayerPrefs.SetInt("myScore", GameObject.Find("Main Camera").GetComponent<HUDScript>().counter);
			PlayerPrefs.SetInt("currentCoins", CoinGenerator.coinsCollected);
			// Adds this run's coins to the stored total. The static coin count is reset
			// afterwards, so the next run starts from zero.
			PlayerPrefs.SetInt("totalCoins", CoinGenerator.coinsCollected + PlayerPrefs.GetInt("totalCoins"));
			// CurrentScore holds the best counter so far and is replaced only by a strictly higher
			// value.
			if (GameObject.Find("Main Camera").GetComponent<HUDScript>().counter > PlayerPrefs.GetInt ("CurrentScore")){
				PlayerPrefs.SetInt("CurrentScore", GameObject.Find("Main Camera").GetComponent<HUDScript>().counter);
					}
			CoinGenerator.coinsCollected = 0;
			Application.LoadLevel( "Retry" );
		}
		// If the hit collider is a child, its parent is destroyed, which takes all of the parent's
		// children with it.
		if(other.gameObject.transform.parent) {
			Destroy(other.gameObject.transform.parent.gameObject);
		} else {
			Destroy(other.gameObject);
		}
	}
	#endregion
}
