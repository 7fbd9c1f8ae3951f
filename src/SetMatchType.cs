/*
 * Menu button that starts a chosen kind of match on the gameManager's deal_CardsV2. Start finds
 * the panel, both buttons and the manager by name, so they must exist in the scene at that point.
 * A click runs setMatch first and only then hides the panel. UnlockPlayerActions separately clears
 * the player locks and turns the stand and end-turn buttons back on.
 */
using UnityEngine;

[System.Serializable]
public class SetMatchType : MonoBehaviour
{
	public	GameObject		theGameManager;
	public	deal_CardsV2	script;
	
	public 	bool	booleanMatch3;
	public	bool	booleanMatch5;
	public	bool	booleanMatch7;
	public	bool	booleanMatch9;
	
	public 	bool	booleanMatchBalanced3;
	public	bool	booleanMatchBalanced5;
	public	bool	booleanMatchBalanced7;
	public	bool	booleanMatchBalanced9;
	
	public	GameObject	standButton;
	public	GameObject	endTurnButton;
	public	GameObject	arcadeModeObj;
	public	GameObject	thisPanel;
	
	public void Start()
	{
		thisPanel								= GameObject.Find("ArcadePanel");
		standButton								= GameObject.Find("stand_Button");
		endTurnButton							= GameObject.Find("end_Turn_Button");
		theGameManager							= GameObject.Find("gameManager");
		script									= theGameManager.GetComponent<deal_CardsV2>();
	}
	
	/// <summary>
	/// StartGame runs as a coroutine of the gameManager, so hiding the panel does not stop it.
	/// </summary>
	public void OnClick()
	{
		setMatch();
		thisPanel.SetActive(false);
	}
	
	/// <summary>
	/// Only the first true flag counts, plain kinds before balanced ones. A balanced kind sets both
	/// matchN and matchNBalanced, then every branch calls MatchN and starts StartGame on the
	/// manager. With no flag set, nothing happens.
	/// </summary>
	public void setMatch()
	{
		if (booleanMatch3)
		{
			script.match3						= true;
			script.Match3();
			script.StartCoroutine(script.StartGame());
		}
		else if (booleanMatch5)
		{
			script.match5						= true; 
			script.Match5();
			script.StartCoroutine(script.StartGame());
		}
		else if (booleanMatch7)
		{
			script.match7						= true;
			script.Match7();
			script.StartCoroutine(script.StartGame());
		}
		else if (booleanMatch9)
		{
			script.match9						= true;
			script.Match9();
			script.StartCoroutine(script.StartGame());
		}
		
		else if (booleanMatchBalanced3)
		{
			script.match3						= true;
			script.match3Balanced				= true;
			script.Match3();
			script.StartCoroutine(script.StartGame());
		}
		else if (booleanMatchBalanced5)
		{
			script.match5						= true;
			script.match5Balanced				= true;
			script.Match5();
			script.StartCoroutine(script.StartGame());
		}
		else if (booleanMatchBalanced7)
		{
			script.match7						= true;
			script.match7Balanced				= true;
			script.Match7();
			script.StartCoroutine(script.StartGame());	
		}
		else if (booleanMatchBalanced9)
		{
			script.match9						= true;
			script.match9Balanced				= true;
			script.Match9();
			script.StartCoroutine(script.StartGame());
		}
	}
	
	/// <summary>
	/// Clears both lock flags and reenables the two buttons found in Start; switchCards buttons
	/// turn themselves back on in their next Update once lockplayer is false.
	/// </summary>
	public void UnlockPlayerActions()
	{
		script.lockplayerall					= false;
		script.lockplayer						= false;
		standButton.GetComponent<UIButton>().isEnabled = true;
		endTurnButton.GetComponent<UIButton>().isEnabled = true;
	}
}
