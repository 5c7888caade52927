/*
 * From Start, fires a missile copy left at 35 units per second every 2 seconds, each destroyed
 * after 1 second, with a launch effect at rocketEffectGO; a Player entering this trigger loses one
 * life.
 */
using UnityEngine;

public class RocketScript : MonoBehaviour {

	HUDScript hud;
	private GameObject prefab;

	public GameObject missile;
	public GameObject rocketExplosionEffect;
	public GameObject rocketEffectGO;

	// Use this for initialization
	void Start () {

		ShootonPlayer ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.tag == "Player") {
			hud = GameObject.Find ("Main Camera").GetComponent<HUDScript>();
			hud.decreaseLive (1);
		}
	}

	void ShootonPlayer ()
	{
		 prefab = (GameObject)Instantiate (missile, missile.transform.position,Quaternion.identity);

			prefab.SetActive(true);
			prefab.rigidbody.velocity = Vector3.left * 35;
			Destroy(prefab , 1);

		Instantiate (rocketExplosionEffect, rocketEffectGO.transform.position, Quaternion.identity);

			// Invoke reschedules this same method, which forms the firing loop.
			Invoke ("ShootonPlayer", 2);
	}
}
