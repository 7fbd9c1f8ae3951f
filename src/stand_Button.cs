using UnityEngine;
using System.Collections;

/// <summary>
/// Flags the stand and locks every player input before deciding who moves next, so no further card
/// can be played while the coroutines started below run.
/// </summary>
[System.Serializable]
public class stand_Button : MonoBehaviour
{	
	public	GameObject		gameManager;
	public	deal_CardsV2	script;
	
	public void Start ()
	{
		gameManager 							= GameObject.Find("gameManager");
		script 									= gameManager.GetComponent<deal_CardsV2>();
	}
	
	public void OnClick()
	{
		StartCoroutine(DisableTheButtons());
	}
	
	public IEnumerator DisableTheButtons()
	{
		script.lockplayer						= true;
		script.lockplayerall					= true;
		script.playerStand						= true;
		script.DisableAllButtons();
		
		// A hand above 20 goes straight to scoring. At 20 or under, scoring starts early only if
		// the opponent already leads without going over 20. Either ends the turn here, so the
		// opponent does not play on.
		if (script.playersHand > 20)
		{
			StartCoroutine(script.CheckScores());
			print("stand button stopping the game to check scores");
			yield break;
		}
		else
		{
			if (script.playersHand < script.opponentsHand && script.opponentsHand <= 20)
			{
				script.opponentStand 			= true;
				StartCoroutine(script.CheckScores());
				print("stand button stopping the game to check scores because the player is standing on a lower score than opponent");
				yield break;
			}
		}
		
		if (GameObject.Find("playerNine") != null)
		{
			script.playerStand					= true;
			StartCoroutine(script.CheckScores());
			print("end turn button stopping the game to check scores because it found nine player cards");
		}
		else
		{
			StartCoroutine(script.OpponentTurn());
			print("stand button going to opponent's turn");
		}

		yield return null;
	}
}
