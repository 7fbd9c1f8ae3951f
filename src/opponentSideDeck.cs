/*
 * Holds the opponent's side-card state in one Unity component: card pools kept in paired lists,
 * scene references, effect objects, and per-slot values and flags set from outside. On Awake it
 * links to the gameManager's deal_CardsV2 and the four card_HHR slots. If an NPCimportData object
 * exists, it imports that object's side deck and starts dealing; if not, it switches to arcade
 * mode. LoadDecks and LoadBalancedDeck copy configured source lists into their working pools, and
 * LoadBalancedDeck also makes its pool the active deck.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public partial class opponentSideDeck : MonoBehaviour {

	/// <summary>
	/// Active deck. Awake replaces it with the imported NPC list, and LoadBalancedDeck replaces it
	/// with the balanced pool. Both are plain reference assignments, so this field and its source
	/// then name one list, and edits through either show in both.
	/// </summary>
	public List<GameObject> sideOpponentDeck;

	/// <summary>
	/// Each Deck list is a source set in the inspector, and the Cards list after it is a pool that
	/// starts empty. The Load methods append sources into pools and never change the sources
	/// themselves.
	/// </summary>
	public List<GameObject> sideOpponentCards= new List<GameObject>();
	public List<GameObject> sideOpponentDeckBalanced;
	public List<GameObject> sideOpponentCardsBalanced= new List<GameObject>();
	public List<GameObject> sideOpponentDeckTieBreaker;
	public List<GameObject> sideOpponentCardsTieBreaker= new List<GameObject>();
	public List<GameObject> sideOpponentDeckYellow;
	public List<GameObject> sideOpponentCardsYellow= new List<GameObject>();
	public List<GameObject> sideOpponentDeckBlueRed;
	public List<GameObject> sideOpponentCardsBlueRed= new List<GameObject>();
	public List<GameObject> sideOpponentDeckPlusMinus;
	public List<GameObject> sideOpponentCardsPlusMinus= new List<GameObject>();
	public List<GameObject> sideOpponentDeckArcadeAll;
	public List<GameObject> sideOpponentCardsArcadeAll= new List<GameObject>();
	public GameObject NPCimportDataObject;
	public NPCdeck NPCdeckScript;
	/// <summary>
	/// True exactly when Awake finds no NPCimportData object in the scene.
	/// </summary>
	public bool arcadeMode;

	public GameObject dPos1;
	public GameObject dPos2;
	public GameObject dPos3;
	public GameObject dPos4;
	public GameObject go1;
	public GameObject go2;
	public GameObject go3;
	public GameObject go4;
	public GameObject go5;

	public GameObject go11;
	public GameObject go12;
	public GameObject go13;
	public GameObject go14;
	public GameObject go15;
	public GameObject go16;
	public GameObject go17;
	public GameObject go18;
	public GameObject go19;
	public GameObject go20;
	public GameObject go21;
	public GameObject go22;

	public GameObject blueSpecialEffects;
	public GameObject redSpecialEffects;
	public GameObject greenSpecialEffects;
	public GameObject blueRedSpecialEffects;
	public GameObject redBlueSpecialEffects;
	public GameObject yellowSpecialEffects;
	public GameObject yellowBlueSpecialEffects;
	public GameObject yellowRedSpecialEffects;

	public int cardValue1;
	public int cardValue2;
	public int cardValue3;
	public int cardValue4;
	public int cardValue5;
	public int cardValue6;
	public int cardValue7;
	public int cardValue8;

	public bool cardTie1;
	public bool cardTie2;
	public bool cardTie3;
	public bool cardTie4;
	public bool cardDouble1;
	public bool cardDouble2;
	public bool cardDouble3;
	public bool cardDouble4;

	public GameObject value1plus;
	public GameObject value2plus;
	public GameObject value3plus;
	public GameObject value4plus;
	public GameObject value5plus;
	public GameObject value6plus;
	public GameObject value7plus;

	public GameObject value1minus;
	public GameObject value2minus;
	public GameObject value3minus;
	public GameObject value4minus;
	public GameObject value5minus;
	public GameObject value6minus;
	public GameObject value7minus;

	public GameObject plusMinus1;
	public GameObject plusMinus2;
	public GameObject plusMinus3;
	public GameObject plusMinus4;
	public GameObject plusMinus5;
	public GameObject plusMinus6;
	public GameObject plusMinus7;

	public GameObject minusPlus1;
	public GameObject minusPlus2;
	public GameObject minusPlus3;
	public GameObject minusPlus4;
	public GameObject minusPlus5;
	public GameObject minusPlus6;
	public GameObject minusPlus7;

	public GameObject specialPlus15;
	public GameObject specialPlus26;
	public GameObject specialMinus15;
	public GameObject specialMinus26;

	public GameObject specialPlus1;
	public GameObject specialPlus2;
	public GameObject specialPlus5;
	public GameObject specialPlus6;
	public GameObject specialMinus1;
	public GameObject specialMinus2;
	public GameObject specialMinus5;
	public GameObject specialMinus6;
	public GameObject specialTie;
	public GameObject specialDouble;
	public GameObject specialSubtract;

	public GameObject fieldCard1;
	public GameObject fieldCard2;
	public GameObject fieldCard3;
	public GameObject fieldCard4;
	public GameObject fieldCard5;
	public GameObject fieldCard6;
	public GameObject fieldCard7;
	public GameObject fieldCard8;

	public int lastCardOpponent;
	/// <summary>
	/// Copied from deal_CardsV2 once in Awake, so later changes to xRayVisionMaster are not seen
	/// here.
	/// </summary>
	public bool xRayVision;

	public GameObject backCard;
	public int twoCards= 3;
	public int twoCardsRepeatValue =3;

	public float waitTime= 0.1f;
	public float longerWaitTime = 2;
	public float balancedTime = 0.1f;
	public float destroyBalancedTime = 0.1f;

	public bool match3OpBalanced;
	public bool match5OpBalanced;
	public bool match7OpBalanced;
	public bool match9OpBalanced;

	//Balanced Positions
	public GameObject position31;
	public GameObject position32;
	public GameObject position33;
	public GameObject position34;
	public GameObject position51;
	public GameObject position52;
	public GameObject position53;
	public GameObject position54;
	public GameObject position55;
	public GameObject position56;
	public GameObject position57;
	public GameObject position58;
	public GameObject position71;
	public GameObject position72;
	public GameObject position73;
	public GameObject position74;
	public GameObject position75;
	public GameObject position76;
	public GameObject position77;
	public GameObject position78;
	public GameObject position79;
	public GameObject position80;
	public GameObject position91;
	public GameObject position92;
	public GameObject position93;
	public GameObject position94;
	public GameObject position95;
	public GameObject position96;
	public GameObject position97;
	public GameObject position98;
	public GameObject position99;
	public GameObject position100;
	public GameObject position101;
	public GameObject position102;

	public GameObject gameManager;
	public deal_CardsV2 script;

	public GameObject thiscard;
	public GameObject clone;

	public bool go1value;
	public bool go2value;
	public bool go3value;
	public bool go4value;

	/// <summary>
	/// An object named gameManager carrying deal_CardsV2 must exist when this component wakes, or
	/// the xRayVisionMaster read dereferences null. A missing card_HHR object just leaves its dPos
	/// field null.
	/// </summary>
	public void Awake() {
		gameManager = GameObject.Find ("gameManager");
		script = (deal_CardsV2) gameManager.GetComponent (typeof(deal_CardsV2));
		xRayVision = script.xRayVisionMaster;

		dPos1 = GameObject.Find ("card_HHR1");
		dPos2 = GameObject.Find ("card_HHR2");
		dPos3 = GameObject.Find ("card_HHR3");
		dPos4 = GameObject.Find ("card_HHR4");

		if (GameObject.Find ("NPCimportData") != null) {
			NPCimportDataObject = GameObject.Find ("NPCimportData");
			NPCdeckScript = (NPCdeck) NPCimportDataObject.GetComponent ("NPCdeck");
			// The imported list is put in place before ResetSideDeck and the deal coroutine run,
			// so both start with the NPC deck assigned.
			sideOpponentDeck = NPCdeckScript.sideOpponentDeckz;
			print ("importing opponent side cards");
			ResetSideDeck();
			// StartCoroutine runs DealOpponentSideCard up to its first yield at once, so that
			// first stretch sees arcadeMode before it is set false below, meaning it sees the
			// default or inspector value.
			StartCoroutine(DealOpponentSideCard());
			
			print ("dealing opponent side cards");
			arcadeMode = false;
		
		} else if(GameObject.Find("NPCimportData") == null){
			arcadeMode = true;
		}
	}

	/// <summary>
	/// Appends four source lists to their pools and leaves the balanced and arcade pairs alone.
	/// Each call appends again, so two calls double every entry, and a null source list makes
	/// AddRange throw.
	/// </summary>
	public void LoadDecks()
	{
		sideOpponentCardsTieBreaker.AddRange(sideOpponentDeckTieBreaker);
		sideOpponentCardsYellow.AddRange(sideOpponentDeckYellow);
		sideOpponentCardsBlueRed.AddRange(sideOpponentDeckBlueRed);
		sideOpponentCardsPlusMinus.AddRange(sideOpponentDeckPlusMinus);
	}

	/// <summary>
	/// Example: a balanced source of 6 cards gives a pool of 6, and a second call grows it to 12,
	/// with each card listed twice.
	/// </summary>
	public void LoadBalancedDeck()
	{
		print ("loading balanced deck");
		sideOpponentCardsBalanced.AddRange(sideOpponentDeckBalanced);
		// sideOpponentDeck now refers to the pool itself, not a copy, so cards removed from the
		// active deck also leave the balanced pool.
		sideOpponentDeck = sideOpponentCardsBalanced;
	}
}
