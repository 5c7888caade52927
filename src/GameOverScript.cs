/*
 * Shows a game-over screen with the score that HUDScript saves as "Score" when it is disabled,
 * plus a button that reloads scene index 0.
 */
using UnityEngine;

public class GameOverScript : MonoBehaviour {

	#region Variable Declaration
	private int score;
	#endregion
	#region Methods
	void Start () {
		//gets the score from hud and displays here

		score = PlayerPrefs.GetInt("Score");
	}
	
	void OnGUI(){
		GUI.Label(new Rect(10, 10, 200, 80), "GAME OVER");
		GUI.Label(new Rect(Screen.width/2-40, 300, 80, 30), "Score :" + score);

		if(GUI.Button(new Rect(Screen.width/2-40, 340, 80, 30), "Retry ?"))
		{
			Application.LoadLevel(0);
		}
	}
	#endregion
}
