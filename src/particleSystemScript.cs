using UnityEngine;

public class particleSystemScript : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		// Puts the particles on the "FrontLayer" sorting layer so they are ordered with sprites on
		// that layer.
		particleSystem.renderer.sortingLayerName = "FrontLayer";
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
