using UnityEngine;

public class checkSound : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Any saved value except 0 gives full volume. An unset key reads 0 and mutes.
		if(PlayerPrefs.GetInt("setSound") == 0)
		{
			audio.volume = 0;
		}
		else
		{
			audio.volume = 1;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
}
