using UnityEngine;

public class GeneratePlatforms : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//movement of the platform
		transform.position = new Vector3(transform.position.x-CONSTANTS.PLATFORM_SPEED, transform.position.y, transform.position.z);
		// Once past x = -75 the platform is destroyed rather than recycled.
		if(transform.position.x < -75)
			Destroy(gameObject);
	}

}
