/*
 * From Start on, clones one random entry of obj at this object's position, then reschedules itself
 * after a whole number of seconds from spawnMin up to but excluding spawnMax.
 */
using UnityEngine;

public class SpawnScript : MonoBehaviour
{

	public GameObject[] obj;
	public int spawnMin;
	public int spawnMax;

	private int value;

	public static bool isColliderClicked = false;

	MoveCharacter moveChar = new MoveCharacter();

	// Use this for initialization
	void Start ()
	{
		Spawn ();
	}
	
	void FixedUpdate ()
	{
	}

	void Spawn()
	{

		value = Random.Range(0,obj.Length);
		Instantiate(obj[value],transform.position, Quaternion.identity);
		Invoke("Spawn", Random.Range(spawnMin,spawnMax));

	}
}
