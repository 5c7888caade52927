/*
 * On a Player-tagged trigger entry, adds 10 to the score via Main Camera's HUDScript and destroys
 * this pickup.
 */
using UnityEngine;

public class PowerupScript : MonoBehaviour {

	HUDScript hud;

	void OnTriggerEnter(Collider other){

		if (other.tag == "Player"){

			hud = GameObject.Find("Main Camera").GetComponent<HUDScript>();    
			hud.increaseScore(10);
			Destroy (this.gameObject);

		}

	}
}
