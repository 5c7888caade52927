using UnityEngine;

public class gameLaunchSoundController : MonoBehaviour {

	public static gameLaunchSoundController instance = null;

	/// <summary>
	/// Keeps the first instance across scene loads. A later duplicate removes only this component,
	/// not its GameObject.
	/// </summary>
	void Awake()
	{
		if(instance == null)
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else 
		{
			Destroy (this);
		}
	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
