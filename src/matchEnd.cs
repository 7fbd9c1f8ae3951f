/*
 * Reads the finished match from the deal_CardsV2 component on the object named gameManager, hands
 * the result to the opponent's dialogManager, and on OnClick loads the next scene. Start copies
 * the opponent, player, area and challenger state into this object's fields, and OnClick uses
 * those copies, so Start must run first. A scene with no gameManager object, or none carrying
 * deal_CardsV2, makes Start throw.
 */
using UnityEngine;
using System;
using Debug=UnityEngine.Debug;

[System.Serializable]
public class matchEnd : MonoBehaviour {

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
	public	int /*         */ managerOverWorldArea;
	public	bool /*        */ challengerModeActive;


	public void Start(){

		//GET THE GAME MANAGER GAMEOBJECT
		theGameManager = GameObject.Find("gameManager");
		//WE STORE THIS OBJECT'S COMPONENT FOR THIS SCRIPT IN OUR VARIABLE
		script = (deal_CardsV2) theGameManager.GetComponent(typeof(deal_CardsV2));
		// Cached once here; OnClick uses this copy, not the manager's current value.
		challengerModeActive = script.challengerMode;

		// With no opponent, the dialogManager flags are left as they were.
		if(script.opponent != null){
			managerOpponent = script.opponent;
			managerOpponentDialogController = script.opponentDialogController;
			managerOpponentLostMatch = script.opponentLostMatch;
			managerOpponentJustLostMatch = script.opponentJustLostMatch;
			managerOpponentWonMatch = script.opponentWonMatch;
			managerOpponentJustWonMatch = script.opponentJustWonMatch;
			
			// A set opponentWinGame clears both won flags, else a set playerWinGame sets both; if
			// neither is set, the values copied above stay.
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
		// With no player, managerOverWorldArea keeps its default of 0.
		if(script.player != null){
			managerPlayer = script.player;
			managerOverWorldArea = script.playerLastOverWorldArea;
		}
		
		// The comparison uses Unity's object-to-bool conversion, so it is true only when the
		// object exists.
		if(GameObject.Find ("NPCimportData") == true){
			NPCimportDataObject = GameObject.Find ("NPCimportData");
			NPCdeckScript = (NPCdeck) NPCimportDataObject.GetComponent ("NPCdeck");

		}


	}


	public void Update () {
		

	}

	public void OnClick() {
		//IF OPPONENT HAS OVERWORLD DOUBLE BATTLE SETTING ON, OR A PLAYER EXITS, BRING PLAYER TO OVERWORLD
		if(GameObject.Find ("NPCimportData") != null || GameObject.FindWithTag ("Player") != null){
			
			// Loads the area index read from the player in Start.
			Application.LoadLevel(managerOverWorldArea);
			
		}else if(GameObject.FindWithTag ("Player") == null){
			
			Application.LoadLevel(1);
			
		}
		if (challengerModeActive){
			script.DestroyPlayerAndOpponent();
		}
	}
}
