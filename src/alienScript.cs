using UnityEngine;

public class alienScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void OnTriggerEnter(Collider col)
	{
		// This is the 3D trigger callback, so it needs 3D colliders with one set as trigger.
		if(col.gameObject.tag == "Player")
		{
			Debug.Log("29058732458723459083475348957398573429580347");
		}
	}
}
