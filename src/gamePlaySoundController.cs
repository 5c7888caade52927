using UnityEngine;

public class gamePlaySoundController : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// An unset "setMusic" reads 0 and mutes. A value of 1 sets 0.8, and other values keep the
		// volume.
		if(PlayerPrefs.GetInt("setMusic") == 0)
		{
			audio.volume = 0.0f;
		}
		else if(PlayerPrefs.GetInt("setMusic") ==1)
		{
			audio.volume = 0.8f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
