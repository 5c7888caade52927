/*
 * At scene start, sets the four tagged sound sources from the setSound preference: 0 mutes them
 * and 1 sets them to half volume.
 */
using UnityEngine;

public class SoundsController : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt ("setSound") == 0) {

			GameObject.FindGameObjectWithTag("coinSound").GetComponent<AudioSource>().volume = 0f;
			GameObject.FindGameObjectWithTag("jumpSound").GetComponent<AudioSource>().volume = 0f;
			GameObject.FindGameObjectWithTag("fireSound").GetComponent<AudioSource>().volume = 0f;
			GameObject.FindGameObjectWithTag("hurtPlayerSound").GetComponent<AudioSource>().volume = 0f;

		} else if (PlayerPrefs.GetInt ("setSound") == 1) {

			GameObject.FindGameObjectWithTag("coinSound").GetComponent<AudioSource>().volume = 0.5f;
			GameObject.FindGameObjectWithTag("jumpSound").GetComponent<AudioSource>().volume = 0.5f;
			GameObject.FindGameObjectWithTag("fireSound").GetComponent<AudioSource>().volume = 0.5f;
			GameObject.FindGameObjectWithTag("hurtPlayerSound").GetComponent<AudioSource>().volume = 0.5f;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
