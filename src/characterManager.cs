/*
 * Drives a character-selection screen: Next and Previous step through characterArray, showing one
 * entry at a time and tracking it in gameObjectSelected, then checkCharacterStatus reads
 * PlayerPrefs unlock flags to decide whether the Select or Unlock button shows.
 * OnUnlockButtonClick spends the persisted totalCoins to unlock the shown character, or sends a
 * buy message to the object tagged IAP and starts a once-a-second refresh of the coin label.
 * onSelectCharacter stores the chosen name, keeps the character and this manager alive across
 * scenes, and loads that character's scene if it is unlocked. Character identity is the GameObject
 * name compared with the string fields.
 */
using UnityEngine;

public class characterManager : MonoBehaviour {

	bool abc;
	/// <summary>
	/// Each entry's name must equal one of the string fields below for the status, unlock and
	/// selection logic to act on it.
	/// </summary>
	public GameObject[] characterArray;
	public GameObject nextBtn ,prevBtn, selectCharacterButton;
	public GameObject gameObjectSelected;
	/// <summary>
	/// Index of the one active entry in characterArray; starts at 0 to match Start activating the
	/// first entry.
	/// </summary>
	int currentCharacter = 0;
	/// <summary>
	/// Price badges hidden once the matching character is unlocked: 250 Pinky, 500 Captain Spacey,
	/// 750 Clive Cop, 1000 Ninja, 1250 Pirate, 1500 Snow Man.
	/// </summary>
	public GameObject _250coins,_500coins,_750coins,_1000coins,_1250coins,_1500coins;
	public GameObject twoFiftyCoins, fiveHundredCoins, sevenFiftyCoins, thousandCoins, twelveFiftyCoins, fifteenHundredCoins;
	public UILabel totalCoinsCount;
	public GameObject unlockButton;
	public GameObject inAppGO;

	/// <summary>
	/// Compared with GameObject.name by exact, case-sensitive Equals, so the scene objects must be
	/// named identically.
	/// </summary>
	string rumbo = "Rumbo";
	string captain = "Captain Spacey";
	string clivecop = "Clive Cop";
	string ninja = "Ninja Go Ninja";
	string snowman = "Snow Man";
	string pirate ="Pirate Pilt";
	string pinky = "Pinky";

	// Use this for initialization
	void Start () 
	{
		// Expects an object tagged IAP; the unlock and buy handlers call SendMessage on it.
		inAppGO = GameObject.FindGameObjectWithTag("IAP");
		Debug.Log("At Start : Current " + currentCharacter);
		// Needs at least one entry; activating index 0 and deactivating the rest leaves exactly
		// one character visible.
		characterArray[0].SetActive(true);
		gameObjectSelected = characterArray[0];
		Debug.Log("Current character" + characterArray[0].gameObject.name);
		for(int i =1 ; i < characterArray.Length ; i++)
		{
			characterArray[i].SetActive(false);
		}
		// GetInt returns 0 when totalCoins was never stored, so a fresh install shows 0.
		totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Hides Select and shows Unlock first; checkCharacterStatus flips them back only for a free or
	/// unlocked character, so a locked one keeps Unlock. With four entries, index 2 goes to 3, and
	/// from 3 it wraps to 0.
	/// </summary>
	public void OnButtonNextClick()
	{
		selectCharacterButton.SetActive(false);
		unlockButton.SetActive(true);
		if(currentCharacter < characterArray.Length-1)
		{
			Debug.Log("Next Button : Current " + currentCharacter);
			characterArray[currentCharacter].SetActive(false);
			currentCharacter++;
			characterArray[currentCharacter].SetActive(true);
			gameObjectSelected = characterArray[currentCharacter];
			
			Debug.Log("Next Button : Next " + currentCharacter);
			checkCharacterStatus();
		}
		else
		{	
			// The wrap sets the buttons for Select directly instead of calling
			// checkCharacterStatus.
			Debug.Log("Current Value Exceeding" + currentCharacter);
			characterArray[currentCharacter].SetActive(false);
			currentCharacter = 0;
			unlockButton.SetActive(false);
			selectCharacterButton.SetActive(true);
			characterArray[currentCharacter].SetActive(true);
			gameObjectSelected = characterArray[currentCharacter];
		}
	}
	/// <summary>
	/// From index 0 this wraps to the last entry.
	/// </summary>
	public void onButtonPreviousClick()
	{
		selectCharacterButton.SetActive(false);
		unlockButton.SetActive(true);

		if(currentCharacter > 0)
		{

			Debug.Log("Prev Button : Current " + currentCharacter);
			characterArray[currentCharacter].SetActive(false);
			currentCharacter--;
			Debug.Log("Prev Button : Prev " + currentCharacter);

			characterArray[currentCharacter].SetActive(true);
			gameObjectSelected = characterArray[currentCharacter];
			Debug.Log("Current character" + characterArray[currentCharacter].gameObject.name);
			Debug.Log("CURRENT CHARACTER VALUE " + currentCharacter);
			checkCharacterStatus();
		}
		else
		{
			Debug.Log("Current Value Decreasing " + currentCharacter);
			characterArray[currentCharacter].SetActive(false);
			currentCharacter = characterArray.Length-1;
			characterArray[currentCharacter].SetActive(true);
			gameObjectSelected = characterArray[currentCharacter];
			checkCharacterStatus();
		}
	}

	/// <summary>
	/// Looks up the per-character unlock key for gameObjectSelected and, when it reads "true",
	/// hides that character's price badge and swaps Unlock for Select. Rumbo needs no key. For a
	/// locked character, or a name matching no branch, the buttons stay as the caller left them.
	/// </summary>
	void checkCharacterStatus()
	{

		if(gameObjectSelected.name.Equals(rumbo))
		{
			PlayerPrefs.SetString("CharacterSelected", gameObjectSelected.name );
			selectCharacterButton.SetActive(true);
			unlockButton.SetActive(false);
		}

		else if(gameObjectSelected.name.Equals(pinky))
		{
			PlayerPrefs.SetString("CharacterSelected" , gameObjectSelected.name) ;
			// The default "false" makes a never-set key count as locked; reaching the inner check
			// means the key already reads "true", so the badge is hidden whenever this branch is
			// entered.
			if(PlayerPrefs.GetString ( "unlockPinky", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockPinky").Equals("true"))
				{
					_250coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
		else if(gameObjectSelected.name.Equals(captain))
		{
			PlayerPrefs.SetString("CharacterSelected" , gameObjectSelected.name) ;
			if(PlayerPrefs.GetString ( "unlockCaptain", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockCaptain").Equals("true"))
				{
					_500coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
		else if(gameObjectSelected.name.Equals(clivecop))
		{
			if(PlayerPrefs.GetString ( "unlockClive", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockClive").Equals("true"))
				{
					_750coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
		else if(gameObjectSelected.name.Equals(ninja))
		{
			PlayerPrefs.SetString("CharacterSelected" , gameObjectSelected.name) ;
			if(PlayerPrefs.GetString ( "unlockNinja", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockNinja").Equals("true"))
				{
					_1000coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
		else if(gameObjectSelected.name.Equals(pirate))
		{
			PlayerPrefs.SetString("CharacterSelected" , gameObjectSelected.name) ;
			if(PlayerPrefs.GetString ( "unlockPirate", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockPirate").Equals("true"))
				{
					_1250coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
		else if(gameObjectSelected.name.Equals(snowman))
		{
			PlayerPrefs.SetString("CharacterSelected" , gameObjectSelected.name) ;
			if(PlayerPrefs.GetString ( "unlockSnowman", "false").Equals("true"))
			{
				if(PlayerPrefs.GetString("unlockSnowman").Equals("true"))
				{
					_1500coins.SetActive(false);
				}
				selectCharacterButton.SetActive(true);
				unlockButton.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Called by name through InvokeRepeating once a second, to show coins a purchase added to
	/// totalCoins.
	/// </summary>
	void addInappCoins()
	{
		Debug.Log("Add coins in UI PAnel");
		totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
	}

	public void onSelectCharacter(GameObject character)
	{
		Debug.Log("Character Selected");
		Debug.Log(gameObjectSelected.name);
		PlayerPrefs.SetString("CharacterSelected", gameObjectSelected.name) ;
		// Keeping both the character and this manager alive lets them persist into the scene
		// loaded below.
		DontDestroyOnLoad(gameObjectSelected.gameObject);
		DontDestroyOnLoad(this.gameObject);

		// Rumbo loads without a check; the others need their unlockNNNPlayer key to be "true",
		// which OnUnlockButtonClick writes alongside the per-character flag. A locked choice does
		// nothing.
		if(gameObjectSelected.name.Equals(rumbo))
		{
			Application.LoadLevel("Rumbo");
		}
		else if(gameObjectSelected.name.Equals(pinky))
		{
			if(PlayerPrefs.GetString("unlock250Player", "false").Equals("true"))
			{
				Application.LoadLevel("Pinky");
			}
			else
			{

			}
		}
		else if(gameObjectSelected.name.Equals(captain))
		{
			if(PlayerPrefs.GetString("unlock500Player", "false").Equals("true"))
			{
				Application.LoadLevel("Captain Spacey");
			}
			else
			{
				
			}
		}
		else if(gameObjectSelected.name.Equals(clivecop))
		{
			if(PlayerPrefs.GetString("unlock750Player", "false").Equals("true"))
			{
				Application.LoadLevel("Clive Cop");
			}
			else
			{
				
			}
		}
		else if(gameObjectSelected.name.Equals(ninja))
		{
			if(PlayerPrefs.GetString("unlock1000Player", "false").Equals("true"))
			{
				Application.LoadLevel("Ninja Go Ninja");
			}
			else
			{
				
			}
		}
		else if(gameObjectSelected.name.Equals(pirate))
		{
			if(PlayerPrefs.GetString("unlock1250Player", "false").Equals("true"))
			{
				Application.LoadLevel("Pirate Pilt");
			}
			else
			{
				
			}
		}
		else if(gameObjectSelected.name.Equals(snowman))
		{
			if(PlayerPrefs.GetString("unlock1500Player", "false").Equals("true"))
			{
				Application.LoadLevel("Snow Man");
			}
			else
			{
				
			}
		}
	}

	/// <summary>
	/// Prices run 250 to 1500 in steps of 250. With 600 coins on Captain Spacey, 500 is deducted
	/// leaving 100, the label updates, both unlock keys are written and Select replaces Unlock.
	/// When short, each branch sends the same buy250Coins message and restarts the label refresh.
	/// </summary>
	public void OnUnlockButtonClick()
	{
	
		if(gameObjectSelected.name.Equals(pinky))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 250)
			{
				inAppGO.SendMessage("buy250Coins");
				// Cancelling first keeps repeated clicks from stacking refresh loops; the repeat
				// starts at once and runs every second until cancelled.
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);

			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 250)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 250);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock250Player","true");
				PlayerPrefs.SetString("unlockPinky" , "true") ;
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
		else if(gameObjectSelected.name.Equals(captain))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 500)
			{
				inAppGO.SendMessage("buy250Coins");
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);
				
			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 500)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 500);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock500Player","true");
				PlayerPrefs.SetString("unlockCaptain" , "true");
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
		else if(gameObjectSelected.name.Equals(clivecop))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 750)
			{
				inAppGO.SendMessage("buy250Coins");
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);
				
			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 750)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 750);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock750Player","true");
				PlayerPrefs.SetString("unlockClive" , "true");
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
		else if(gameObjectSelected.name.Equals(ninja))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 1000)
			{
				inAppGO.SendMessage("buy250Coins");
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);
				
			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 1000)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 1000);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock1000Player","true");
				PlayerPrefs.SetString("unlockNinja" , "true");
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
		else if(gameObjectSelected.name.Equals(pirate))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 1250)
			{
				inAppGO.SendMessage("buy250Coins");
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);
				
			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 1250)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 1250);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock1250Player","true");
				PlayerPrefs.SetString("unlockPirate" , "true");
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
		else if(gameObjectSelected.name.Equals(snowman))
		{
			if(PlayerPrefs.GetInt("totalCoins") < 1500)
			{
				inAppGO.SendMessage("buy250Coins");
				CancelInvoke("addInappCoins");
				InvokeRepeating("addInappCoins",0,1);
				
			}
			else if(PlayerPrefs.GetInt("totalCoins") >= 1500)
			{
				PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") - 1500);
				totalCoinsCount.text = PlayerPrefs.GetInt("totalCoins").ToString();
				PlayerPrefs.SetString("unlock1500Player","true");
				PlayerPrefs.SetString("unlockSnowman" , "true");
				unlockButton.SetActive(false);
				selectCharacterButton.SetActive(true);
			}
		}
	}
	/// <summary>
	/// Each Disappear method hides one price badge, the same effect checkCharacterStatus has for an
	/// unlocked character.
	/// </summary>
	void Disappear250Coins()
	{
		_250coins.SetActive(false);
	}
	void Disappear500Coins()
	{
		_500coins.SetActive(false);
	}

	void Disappear750Coins()
	{
		_750coins.SetActive(false);
	}
	void Disappear1000Coins()
	{
		_1000coins.SetActive(false);
	}

	void Disappear1250Coins()
	{
		_1250coins.SetActive(false);
	}
	
	void Disappear1500Coins()
	{
		_1500coins.SetActive(false);
	}

	/// <summary>
	/// Requests a coin purchase and starts the same once-a-second label refresh as a short-of-coins
	/// unlock.
	/// </summary>
	public void onButtonBuyClick()
	{
		inAppGO.SendMessage("buy250Coins");
		CancelInvoke("addInappCoins");
		InvokeRepeating("addInappCoins",0,1);
	}

}
