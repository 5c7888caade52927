using UnityEngine;

public class flyingRobotSpawnScript : MonoBehaviour 
{
	
	public GameObject [] obj;
	public int spawnMin;
	public int spawnMax;
	
	private int value;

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
		value = Random.Range(0,obj.Length);
		Instantiate(obj[value], transform.position, Quaternion.identity);
		
		// Integer Random.Range excludes the maximum. For example, spawnMin 2 and spawnMax 5 wait
		// 2, 3 or 4 seconds.
		Invoke("Spawn", Random.Range(spawnMin,spawnMax));
	}
}
