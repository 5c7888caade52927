using UnityEngine;

public class CoinSpawnScript : MonoBehaviour {
	
	public GameObject[] obj;

	//for coins;
	public int[] randomValuesYArray; 
	/// <summary>
	/// Integer Range excludes the max: spawnMin 2 and spawnMax 5 give delays of 2, 3 or 4 seconds.
	/// </summary>
	public int spawnMin;
	public int spawnMax;
	private int randomValueY;
	private int value;
	
	// Use this for initialization
	void Start () {
		Spawn ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// An empty obj or randomValuesYArray makes the lookup throw.
	/// </summary>
	void Spawn(){
		
		//obj array stores diff types of coins.
		value = Random.Range (0, obj.Length);
		
		//randomValuesArray stores diff y values of coins.
		randomValueY = Random.Range (0, randomValuesYArray.Length);

		// generate coins at the specified Y position.
		Instantiate(obj[value], new Vector3(this.transform.position.x,randomValuesYArray[randomValueY],this.transform.position.z), Quaternion.identity);
		
		//Calling spawn function again for random amount of time
		Invoke("Spawn",Random.Range(spawnMin,spawnMax));
	}
}
