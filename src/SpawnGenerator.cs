/*
 * Periodically hides every platform template, picks two random indices, re-enables template 0 or 1
 * when one is picked, and clones both picks at this object's position; Spawn then reschedules
 * itself with a random delay.
 */
using UnityEngine;


public class SpawnGenerator : MonoBehaviour
{
	public GameObject[] platformspawner;
	public int spawnMin;
	public int spawnMax;

	private int value1;
	private int value2;
	
	public static bool isColliderClicked = false;

	MoveCharacter moveChar = new MoveCharacter();

	// Use this for initialization
	void Start ()
	{
		Spawn ();
	}
	
	void Spawn()
	{
		for(int i = 0; i < platformspawner.Length;i++)
		{
			
			platformspawner[i].SetActive(false);
		}
		
		// The integer Random.Range excludes its upper bound, so each index lies in 0 to Length-1.
		value1 = Random.Range(0,platformspawner.Length);
		value2 = Random.Range(0,platformspawner.Length);
		if(value2 == value1)
		{
			// Only one redraw happens, so both picks can still match.
			value2 = Random.Range(0,platformspawner.Length);		
		}
		Debug.Log("1st Random Value "+value1);
		Debug.Log("2nd Random Value "+value2);
		
		if(value1.Equals(0))
		{
			platformspawner[0].SetActive(true);
		}
		else if(value1.Equals(1)){
			platformspawner[1].SetActive(true);
		}
		
		if(value2.Equals(0))
		{
			platformspawner[0].SetActive(true);

		}else if(value2.Equals(1))
		{
			platformspawner[1].SetActive(true);
		}
		
		Instantiate(platformspawner[value1],transform.position, Quaternion.identity);
		Instantiate(platformspawner[value2],transform.position, Quaternion.identity);
		Invoke("Spawn", Random.Range(spawnMin,spawnMax));
	}
}
