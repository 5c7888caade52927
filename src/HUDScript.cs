/*
 * Keeps the run's score counter, which rises by one on every physics step plus any bonus amounts.
 * It tracks lost lives by dimming icons in livesR. Other scripts call decreaseLive and
 * increaseLife, and the last lost life saves score and coins to PlayerPrefs and loads the Retry
 * scene.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class HUDScript : MonoBehaviour {

	#region Variable Declarations
	public UILabel score;
	public UILabel coins;
	private float PlayerScore;
	public UILabel livesRemaining;
	

	private int highScore;
	private int currentScore;
	
	public List<GameObject> livesR;
	private int lives = 3;
	/// <summary>
	/// Counts the lives lost so far, from 0 to maxLives, and is also the index of the next icon to
	/// dim.
	/// </summary>
	private int Lifecounter;
	public int counter = 1;
	private int scores;
	private int maxLives = 3;
	#endregion
	#region Methods
	void FixedUpdate () {
		counter += 1;
		score.text = counter.ToString();

	}
	
	void Start () {
	}
	
	//---- METHODS ---
	public void increaseScore(int amount){
		counter = counter + amount;
	}	
	
	public void decreaseLive(int live){
		//fade out the next life icon and count the lost life
		if (Lifecounter < maxLives && Lifecounter >= 0) {
			Debug.Log("Life COUNTER "+Lifecounter);
			livesR[Lifecounter].GetComponent<Image>().color = new Color(livesR[Lifecounter].GetComponent<Image>().color.r, livesR[Lifecounter].GetComponent<Image>().color.g, livesR[Lifecounter].GetComponent<Image>().color.b,0.1f);
			Lifecounter = Lifecounter + live;
		}
		// Reaching maxLives ends the run with the same saving steps that DestroyerScript uses.
		if(Lifecounter == maxLives ) {
			Debug.Log("Life COUNTER "+Lifecounter);
			PlayerPrefs.SetInt("myScore", GameObject.Find("Main Camera").GetComponent<HUDScript>().counter);
			PlayerPrefs.SetInt("currentCoins", CoinGenerator.coinsCollected);
			PlayerPrefs.SetInt("totalCoins", CoinGenerator.coinsCollected + PlayerPrefs.GetInt("totalCoins"));
			if (GameObject.Find("Main Camera").GetComponent<HUDScript>().counter > PlayerPrefs.GetInt ("CurrentScore")){
				PlayerPrefs.SetInt("CurrentScore", GameObject.Find("Main Camera").GetComponent<HUDScript>().counter);
					}
			CoinGenerator.coinsCollected = 0;
			Application.LoadLevel ("Retry");

		}
	}
	
	public void increaseLife(int live){
		//give back a lost life and restore its icon
		if (maxLives < 4 && Lifecounter > 0) {
			Lifecounter = Lifecounter - live;
			livesR[Lifecounter].GetComponent<Image>().color = new Color(livesR[Lifecounter].GetComponent<Image>().color.r, livesR[Lifecounter].GetComponent<Image>().color.g, livesR[Lifecounter].GetComponent<Image>().color.b,1);
		}
	}
	
	void OnDisable() {
		// Saves the HUD's score for the game over screen.
		PlayerPrefs.SetInt("Score", counter);
		}
	#endregion
}
