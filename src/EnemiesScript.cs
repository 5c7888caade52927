/*
 * Moves an enemy left on each physics step and sends it back to its starting local position once
 * it passes local x -30. It fires a leftward bullet every second and costs the player one life on
 * contact.
 */
using UnityEngine;

public class EnemiesScript : MonoBehaviour {

	#region Variable Declaration
	private HUDScript hud;
	private GameObject prefab;
	public GameObject bullet;
	private Vector3 originalPos;
	#endregion

	#region Methods
	void OnTriggerEnter(Collider col) 
	{
		if(col.tag == "Player") {
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			hud.decreaseLive(1);
		}
	}
	// Use this for initialization
	void Start () {
		originalPos = transform.localPosition;
		ShootonPlayer();
	}
	
	void FixedUpdate () {
		MoveEnemy ();
	}

	void MoveEnemy(){
		Vector3 pos = transform.localPosition;
		// The check uses local x, but the movement changes world position, so the reset snaps back
		// to the local position recorded in Start.
		if (pos.x < -30.0f) {
			transform.localPosition =  originalPos;
		}else{
		transform.position = new Vector3(transform.position.x-CONSTANTS.ENEMY_ROBOT_SPEED, transform.position.y, transform.position.z);
		}

	}

	void ShootonPlayer(){
		prefab = (GameObject)Instantiate(bullet, bullet.transform.position, Quaternion.identity);
		prefab.SetActive(true);

		// Add velocity to the bullet
		prefab.rigidbody.velocity = Vector3.left * 35;
		
		// Destroy the bullet after 1 second
		Destroy(prefab, 1.0f);
		// This re-schedules the method, so the single call from Start keeps it firing once per
		// second.
		Invoke("ShootonPlayer",1.0f);
	}


	#endregion

}
