using UnityEngine;

public class characterSelectionMusicManager : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// An unset "setMusic" reads 0 and mutes. A value of 1 plays at 0.8, and other values keep
		// the volume.
		if(PlayerPrefs.GetInt("setMusic",0) ==0)
		{
			audio.volume = 0.0f;
		}
		else if(PlayerPrefs.GetInt("setMusic",0) ==1)
		{
			audio.volume = 0.8f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
