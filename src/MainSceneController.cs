/*
 * Activates one character object from availablePlayers at scene start, picked by the name saved
 * under the CharacterSelected preference, and keeps it in currentgameObject.
 */
using UnityEngine;

public class MainSceneController : MonoBehaviour {

	private characterManager charManager;

	public GameObject[] availablePlayers;
	public GameObject currentgameObject;

	// Use this for initialization
	void Start () {
		
		Debug.Log(PlayerPrefs.GetString("CharacterSelected"));

		string selectedPlayer = PlayerPrefs.GetString("CharacterSelected");

		// Names are compared exactly with the first two entries; any other saved value activates
		// the third, so the array needs at least three entries.
		if (selectedPlayer.Equals(availablePlayers[0].gameObject.name)) 
		{
			availablePlayers[0].SetActive(true);
			currentgameObject = availablePlayers[0];
			Debug.Log("I AM ACTIVE " + availablePlayers[0].name);
		} 
		else if (selectedPlayer.Equals(availablePlayers[1].gameObject.name))
		{
			availablePlayers[1].SetActive(true);
			currentgameObject = availablePlayers[1];
			Debug.Log("I AM ACTIVE " + availablePlayers[1].name);
		} 
		else
		{
			availablePlayers[2].SetActive(true);
			currentgameObject = availablePlayers[2];
			Debug.Log("I AM ACTIVE " + availablePlayers[2].name);
		}
	}
	

	// Update is called once per frame
	void Update () {
		
		
	}
}
