using UnityEngine;

public class checkMusic : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// An unset "setMusic" reads 0 and mutes. A value of 1 plays at full volume, and other
		// values keep the volume.
		if(PlayerPrefs.GetInt("setMusic",0) == 0)
		{
			audio.volume = 0;
		}
		else if(PlayerPrefs.GetInt("setMusic",0) == 1)
		{
			audio.volume =1;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
