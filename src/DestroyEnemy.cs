using UnityEngine;

public class DestroyEnemy : MonoBehaviour 
{
	public GameObject destroyEnemyEffect;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	void OnTriggerEnter(Collider col)
	{
		//if an enemy comes in contact with this it will be destroyed
		if(col.tag == "enemy")
		{
			Debug.Log ("Enemy Killed ");
			Instantiate(destroyEnemyEffect, col.transform.position, Quaternion.identity);
			// Only objects tagged "enemy" are removed; this object itself is left in place.
			Destroy(col.gameObject);
		}
	}
}
