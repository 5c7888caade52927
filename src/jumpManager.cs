/*
 * Forwards a Shooting call to the character's JumpScript, invoking its jump button handler.
 */
using UnityEngine;

public class jumpManager : MonoBehaviour 
{
	public GameObject character;

	void Start()
	{
	}

	void Update () 
	{	
	}

	public void Shooting()
	{
		//call player Jump Script
		character.GetComponent<JumpScript>().onBtnJumpClick();
	}

}
