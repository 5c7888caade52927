using UnityEngine;

public class FiringScript : MonoBehaviour {

	#region Variable Declarations
	public GameObject bullet;
	private GameObject prefab;
	private GameObject fireEffectGO;

	public AudioClip fireSound;
	public AudioSource fireAudio;
	public GameObject fireEffect;	
	#endregion
	#region Unity Methods
	// Use this for initialization
	void Start () {
		fireAudio = GameObject.FindGameObjectWithTag("fireSound").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}
	#endregion

	#region Custom Methods
	public void onFireClick(){
		fireAudio.PlayOneShot(fireSound);
		Debug.Log("Shooting");
		// The bullet is cloned at the template's position, so the template must sit at the muzzle
		// and stay inactive.
		prefab = (GameObject)Instantiate(bullet, bullet.transform.position, Quaternion.identity);
		prefab.SetActive(true);

		// Add velocity to the bullet
		prefab.rigidbody.velocity = Vector3.right * 80;
		fireEffectGO = (GameObject)Instantiate (fireEffect, bullet.transform.position, Quaternion.identity);
		// Destroy the bullet after half a second
		Destroy(prefab, 0.5f);
		// The muzzle flash is removed after 0.1 s, well before the bullet.
		Destroy (fireEffectGO, 0.1f);
	}
	void OnTriggerEnter(Collider col) {
		if (col.gameObject.tag == "enemy") {
			Debug.Log("Shoot Enemy");
			Destroy (col.gameObject);
		}
	}
	#endregion
}
