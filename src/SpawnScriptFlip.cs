/*
 * Repeatedly clones a random obj entry at the negated position, so (2,1,0) becomes (-2,-1,0),
 * unless isColliderClicked is set.
 */
using UnityEngine;

public class SpawnScriptFlip : MonoBehaviour
{

	public GameObject[] obj;
	public float spawnMin;
	public float spawnMax;

	private int value;
	public bool isColliderClicked = false;



	MoveCharacter moveChar = new MoveCharacter();

	void Start()
	{
		Spawn ();
	}
	
	void Spawn()
	{
		
		value = Random.Range(0,obj.Length);		
		if(!isColliderClicked)
			{
				Instantiate(obj[value],-transform.position, Quaternion.identity);			
			}

			
		
		
		// The float overload gives fractional delays and can return spawnMax itself.
		Invoke("Spawn", Random.Range(spawnMin,spawnMax));
		
} void changeDirection()
 {
	 transform.position = -transform.position;
 }
}
