using UnityEngine;

public class ExtraLifeSpawner : MonoBehaviour 
{
	public GameObject extraLife;
	
	//need to hardcode in values because the building resets to 0 position
	public int[] randomValuesYArray;
	public int spawnMin;
	public int spawnMax;
	private int randomValueY;

	// Use this for initialization
	void Start () 
	{	
		Spawn();
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
	
	void Spawn()
	{
		// Picks an index from 0 to Length-1; an empty array throws here.
		randomValueY = Random.Range(0, randomValuesYArray.Length);
		Instantiate(extraLife, new Vector3(transform.position.x, randomValuesYArray[randomValueY], transform.position.z), Quaternion.identity);
		// Integer Random.Range excludes spawnMax, so the delay is spawnMin to spawnMax-1 seconds.
		Invoke("Spawn", Random.Range(spawnMin, spawnMax));	
	}
}
