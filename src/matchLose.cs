using UnityEngine;
using System;
using Debug=UnityEngine.Debug;

/// <summary>
/// Same as the match-end screen, used on defeat.
/// </summary>
[System.Serializable]
public class matchLose : MonoBehaviour {
	
	public	GameObject /*<--*/ NPCimportDataObject;
	public	NPCdeck /*<-----*/ NPCdeckScript;
	public	int /*<---------*/ lastloadedlevel;
	public	GameObject /*<--*/ saveDataGameObject;
	public	saveData /*<----*/ saveDataScript;
	
	public	GameObject /*<--*/ theGameManager;
	/*DECLARE VARIABLE FROM SCRIPT TYPE*/
	public	deal_CardsV2 /*<*/ script;
	public	GameObject /*  */ managerOpponent;
	public	dialogManager /**/ managerOpponentDialogController;
	public	bool /*        */ managerOpponentLostMatch;
	public	bool /*        */ managerOpponentJustLostMatch;
	public	bool /*        */ managerOpponentWonMatch;
	public	bool /*        */ managerOpponentJustWonMatch;
	public	GameObject /*  */ managerPlayer;
	public 	int /*         */ managerOverWorldArea;
	
	
	public void Start () {
		

		//GET THE GAME MANAGER GAMEOBJECT
		theGameManager = GameObject.Find("gameManager");
		//WE STORE THIS OBJECT'S COMPONENT FOR THIS SCRIPT IN OUR VARIABLE
		script = (deal_CardsV2) theGameManager.GetComponent(typeof(deal_CardsV2));
		if(script.opponent != null){
			managerOpponent = script.opponent;
			managerOpponentDialogController = script.opponentDialogController;
			managerOpponentLostMatch = script.opponentLostMatch;
			managerOpponentJustLostMatch = script.opponentJustLostMatch;
			managerOpponentWonMatch = script.opponentWonMatch;
			managerOpponentJustWonMatch = script.opponentJustWonMatch;

			// A loss by the player clears the opponent's won flags here, and a player win sets
			// them.
			if(script.opponentWinGame){
				managerOpponentJustWonMatch = false;
				managerOpponentWonMatch = false;
			}else if(script.playerWinGame){
				managerOpponentJustWonMatch = true;
				managerOpponentWonMatch = true;
			}
			// The result goes on to the opponent's dialogManager for its after-match line.
			managerOpponentDialogController.justWonMatch = managerOpponentJustWonMatch;
			managerOpponentDialogController.justLostMatch = script.opponentWinGame;
		}

		if(GameObject.Find ("NPCimportData") != null){
			NPCimportDataObject = GameObject.Find ("NPCimportData");
			NPCdeckScript = (NPCdeck) NPCimportDataObject.GetComponent ("NPCdeck");
			
		}

		// managerOverWorldArea stays 0 when the manager has no player, so OnClick would then load
		// scene index 0.
		if(script.player != null){
			managerPlayer = script.player;
			managerOverWorldArea = script.playerLastOverWorldArea;
		}
				
	}
	
	
	public void Update () {
		
		
	}
	
	
	/// <summary>
	/// Goes to the last overworld area if NPC data or a Player-tagged object is present, else to
	/// scene index 1.
	/// </summary>
	public void OnClick() {
		
		//IF OPPONENT HAS OVERWORLD DOUBLE BATTLE SETTING ON, OR A PLAYER EXITS, BRING PLAYER TO OVERWORLD
		if(GameObject.Find ("NPCimportData") != null || GameObject.FindWithTag ("Player") != null){
			Application.LoadLevel(managerOverWorldArea);
			
		}else if(GameObject.FindWithTag ("Player") == null){
			
			Application.LoadLevel(1);
			
		}
		// In challenger mode the player and opponent are destroyed, as on the match-end screen.
		if (script.challengerMode){
			script.DestroyPlayerAndOpponent();
		}
	}
}
