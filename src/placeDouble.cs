/*
 * Handles a clickable side card that either adds or subtracts the value of the player's most
 * recent card, depending on subtractCard. A click clones the card into the next free player slot
 * and adjusts the shared playersHand on the game manager's deal_CardsV2. It then shrinks the open
 * slot list, destroys the button, locks the player and adds this card's bonus points to the
 * running totals. While the button exists, Update keeps it enabled only when the player is not
 * locked, so a card cannot be played during a locked phase.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class placeDouble : MonoBehaviour {
public GameObject gameManager;
	public deal_CardsV2 script;
	/// <summary>
	/// The object cloned into the player's slot. The clone, not this button, stays in play and is
	/// tracked in script.children.
	/// </summary>
	public GameObject thiscard;
	public GameObject clone;
	public bool isEnabled;
	public GameObject MasterCard;
	public GameObject thisbutton;
	public UIButton btn;

	/// <summary>
	/// Chooses which click path runs: true subtracts the previous card's value, and false adds it
	/// again.
	/// </summary>
	public bool subtractCard;

	/// <summary>
	/// Each of these flags adds a fixed amount to one of four score totals in CardScore. Several
	/// can be set on one card, and every set flag adds its amount.
	/// </summary>
	public bool B1;
	public bool B2;
	public bool B3;
	public bool B4;
	public bool B5;
	public bool B6;
	public bool B7;
	public bool BR1;
	public bool BR2;
	public bool BR3;
	public bool BR4;
	public bool BR5;
	public bool BR6;
	public bool BR7;
	public bool R1;
	public bool R2;
	public bool R3;
	public bool R4;
	public bool R5;
	public bool R6;
	public bool R7;
	public bool SM15;
	public bool SM26;
	public bool SP15;
	public bool SP26;
	public bool SS;
	public bool ST;
	public bool SD;
	public bool SSPT1;
	public bool SSPT2;
	public bool SSPT3;
	public bool SSPT4;
	public bool SSPT5;
	public bool SSPT6;
	public bool SSPT7;

    // Use this for initialization
    public virtual void  Start () {
	    thisbutton = this.gameObject;
		btn = this.gameObject.GetComponent<UIButton>();
		// The game manager is looked up by name, so an active scene object named exactly
		// gameManager and carrying deal_CardsV2 has to exist when Start runs.
		gameManager = GameObject.Find("gameManager");
		
		script = gameManager.GetComponent<deal_CardsV2>();
	}
    public virtual void Update () {
		// Runs every frame to mirror lockplayer onto the button, re-enabling it as soon as the
		// game manager unlocks the player.
		if (script.lockplayer == true) 
		{
			btn.isEnabled = false;
		} 
		else if (script.lockplayer == false)
		{
			btn.isEnabled = true;
		}
		
	}
    /// <summary>
    /// The card is placed and scored in the same call that locks the player. Destroy only takes
    /// effect at the end of the frame, so the rest of this method still runs.
    /// </summary>
    public virtual void OnClick () {
	     if(subtractCard == true){
			PlayerSubtractCard();
		} else {
			PlayerDoublePosition();
		}
		DestroyThisButton();
		// Locking here also disables every other placeDouble button on its next Update.
		script.lockplayer = true;
		CardScore();
	}
    public virtual void DestroyThisButton () {
		Destroy(this.gameObject);
	}
    /// <summary>
    /// The open-slot count picks the target slot as 10 minus Count: 8 places the clone at pPos2 as
    /// playerTwo, and 1 places it at pPos9 as playerNine. The card in the slot before it is found
    /// by name, and its cardNumber is taken off playersHand. Example: with Count 8, playerOne
    /// holding 4 and playersHand at 10, the clone lands at pPos2 and the hand drops to 6. Count
    /// does not change inside these blocks, so exactly one of them runs for counts 1 to 8.
    /// </summary>
    public virtual void PlayerSubtractCard () {
		if(script.playerCardOpen.Count == 8){
 		clone = Instantiate(thiscard, script.pPos2.transform.position, transform.rotation) as GameObject;
			clone.name = "playerTwo";
			script.children.Add (clone);
			// GameObject.Find only sees active objects, so the previous slot's card must be in the
			// scene under that exact name.
			var one = GameObject.Find("playerOne");
			var one1 = one.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - one1;
		}
		if(script.playerCardOpen.Count == 7){
 		clone = Instantiate(thiscard, script.pPos3.transform.position, transform.rotation) as GameObject;
			clone.name = "playerThree";
			script.children.Add (clone);
			var three = GameObject.Find("playerTwo");
			var three1 = three.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - three1;
		}
		if(script.playerCardOpen.Count == 6){
 		clone = Instantiate(thiscard, script.pPos4.transform.position, transform.rotation) as GameObject;
			clone.name = "playerFour";
			script.children.Add (clone);
			var four = GameObject.Find("playerThree");
			var four1 = four.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - four1;
		}
		if(script.playerCardOpen.Count == 5){
 		clone = Instantiate(thiscard, script.pPos5.transform.position, transform.rotation) as GameObject;
			clone.name = "playerFive";
			script.children.Add (clone);
			var five = GameObject.Find("playerFour");
			var five1 = five.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - five1;
		}
		if(script.playerCardOpen.Count == 4){
 		clone = Instantiate(thiscard, script.pPos6.transform.position, transform.rotation) as GameObject;
			clone.name = "playerSix";
			script.children.Add (clone);
			var six = GameObject.Find("playerFive");
			var six1 = six.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - six1;
		}
		if(script.playerCardOpen.Count == 3){
 		clone = Instantiate(thiscard, script.pPos7.transform.position, transform.rotation) as GameObject;
			clone.name = "playerSeven";
			script.children.Add (clone);
			var seven = GameObject.Find("playerSix");
			var seven1 = seven.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - seven1;
		}
		if(script.playerCardOpen.Count == 2){
 		clone = Instantiate(thiscard, script.pPos8.transform.position, transform.rotation) as GameObject;
			clone.name = "playerEight";
			script.children.Add (clone);
			var eight = GameObject.Find("playerSeven");
			var eight1 = eight.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - eight1;
		}
		if(script.playerCardOpen.Count == 1){
 		clone = Instantiate(thiscard, script.pPos9.transform.position, transform.rotation) as GameObject;
			clone.name = "playerNine";
			script.children.Add (clone);
			var nine = GameObject.Find("playerEight");
			var nine1 = nine.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand - nine1;
		}
		// RemoveRange(1, 1) drops the entry at index 1, one per play, so the next card goes one
		// position further along.
		if (script.playerCardOpen.Count > 1)
		{
			script.playerCardOpen.RemoveRange(1, 1);

			print("removed player card slot");
		} else if (script.playerCardOpen.Count == 1)
		{
			print("player card slots = 1");
			// The coroutine is started on the game manager's component rather than on this object,
			// so it keeps running after this button is destroyed.
			script.StartCoroutine(script.NineCards());
		}

		print("player played Subtract Card");
		
	}
    /// <summary>
    /// Uses the same slot mapping as PlayerSubtractCard, but adds the previous card's value again.
    /// Example: with playerOne at 4 and playersHand at 10, the hand becomes 14, so that card counts
    /// twice.
    /// </summary>
    public virtual void PlayerDoublePosition () {
		if(script.playerCardOpen.Count == 8){
 		clone = Instantiate(thiscard, script.pPos2.transform.position, transform.rotation) as GameObject;
			clone.name = "playerTwo";
			script.children.Add (clone);
			var one = GameObject.Find("playerOne");
			var one1 = one.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + one1;
		}
		if(script.playerCardOpen.Count == 7){
 		clone = Instantiate(thiscard, script.pPos3.transform.position, transform.rotation) as GameObject;
			clone.name = "playerThree";
			script.children.Add (clone);
			var three = GameObject.Find("playerTwo");
			var three1 = three.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + three1;
		}
		if(script.playerCardOpen.Count == 6){
 		clone = Instantiate(thiscard, script.pPos4.transform.position, transform.rotation) as GameObject;
			clone.name = "playerFour";
			script.children.Add (clone);
			var four = GameObject.Find("playerThree");
			var four1 = four.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + four1;
		}
		if(script.playerCardOpen.Count == 5){
 		clone = Instantiate(thiscard, script.pPos5.transform.position, transform.rotation) as GameObject;
			clone.name = "playerFive";
			script.children.Add (clone);
			var five = GameObject.Find("playerFour");
			var five1 = five.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + five1;
		}
		if(script.playerCardOpen.Count == 4){
 		clone = Instantiate(thiscard, script.pPos6.transform.position, transform.rotation) as GameObject;
			clone.name = "playerSix";
			script.children.Add (clone);
			var six = GameObject.Find("playerFive");
			var six1 = six.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + six1;
		}
		if(script.playerCardOpen.Count == 3){
 		clone = Instantiate(thiscard, script.pPos7.transform.position, transform.rotation) as GameObject;
			clone.name = "playerSeven";
			script.children.Add (clone);
			var seven = GameObject.Find("playerSix");
			var seven1 = seven.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + seven1;
		}
		if(script.playerCardOpen.Count == 2){
 		clone = Instantiate(thiscard, script.pPos8.transform.position, transform.rotation) as GameObject;
			clone.name = "playerEight";
			script.children.Add (clone);
			var eight = GameObject.Find("playerSeven");
			var eight1 = eight.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + eight1;
		}
		if(script.playerCardOpen.Count == 1){
 		clone = Instantiate(thiscard, script.pPos9.transform.position, transform.rotation) as GameObject;
			clone.name = "playerNine";
			script.children.Add (clone);
			var nine = GameObject.Find("playerEight");
			var nine1 = nine.GetComponent<card_Value> ().cardNumber;
			script.playersHand = script.playersHand + nine1;
		}
		// Slot bookkeeping matches the subtract path, including starting NineCards when one slot
		// remains.
		if (script.playerCardOpen.Count > 1)
		{
			script.playerCardOpen.RemoveRange(1, 1);

			print("removed player card slot");
		} else if (script.playerCardOpen.Count == 1)
		{
			print("player card slots = 1");
			script.StartCoroutine(script.NineCards());
		}

		print("player played Double Card");
		
	}

    /// <summary>
    /// The totals build up on the game manager and are never reset here. Example: a card with B3
    /// and SD set adds 600 to blueCardPoints and 500 to yellowCardPoints.
    /// </summary>
    public virtual void CardScore () {
		if (B1 == true) { script.blueCardPoints = script.blueCardPoints + 400; }
		if (B2 == true) { script.blueCardPoints = script.blueCardPoints + 500; }
		if (B3 == true) { script.blueCardPoints = script.blueCardPoints + 600; }
		if (B4 == true) { script.blueCardPoints = script.blueCardPoints + 700; }
		if (B5 == true) { script.blueCardPoints = script.blueCardPoints + 800; }
		if (B6 == true) { script.blueCardPoints = script.blueCardPoints + 900; }
		if (B7 == true) { script.blueCardPoints = script.blueCardPoints + 1000; }
		
		if (BR1 == true) { script.blueRedPoints = script.blueRedPoints + 200; }
		if (BR2 == true) { script.blueRedPoints = script.blueRedPoints + 250; }
		if (BR3 == true) { script.blueRedPoints = script.blueRedPoints + 300; }
		if (BR4 == true) { script.blueRedPoints = script.blueRedPoints + 350; }
		if (BR5 == true) { script.blueRedPoints = script.blueRedPoints + 400; }
		if (BR6 == true) { script.blueRedPoints = script.blueRedPoints + 450; }
		if (BR7 == true) { script.blueRedPoints = script.blueRedPoints + 500; }
	
		if (R1 == true) { script.redCardPoints = script.redCardPoints + 400; }
		if (R2 == true) { script.redCardPoints = script.redCardPoints + 450; }
		if (R3 == true) { script.redCardPoints = script.redCardPoints + 500; }
		if (R4 == true) { script.redCardPoints = script.redCardPoints + 550; }
		if (R5 == true) { script.redCardPoints = script.redCardPoints + 600; }
		if (R6 == true) { script.redCardPoints = script.redCardPoints + 650; }
		if (R7 == true) { script.redCardPoints = script.redCardPoints + 700; }
		
		// All the remaining flags feed the same yellowCardPoints total, with amounts from 100 to
		// 500.
		if (SM15 == true) { script.yellowCardPoints = script.yellowCardPoints + 200; }
		if (SM26 == true) { script.yellowCardPoints = script.yellowCardPoints + 250; }
		if (SP15 == true) { script.yellowCardPoints = script.yellowCardPoints + 200; }
		if (SP26 == true) { script.yellowCardPoints = script.yellowCardPoints + 250; }
		if (SS == true) { script.yellowCardPoints = script.yellowCardPoints + 250; }
		if (ST == true) { script.yellowCardPoints = script.yellowCardPoints + 100; }
		if (SD == true) { script.yellowCardPoints = script.yellowCardPoints + 500; }
		if (SSPT1 == true) { script.yellowCardPoints = script.yellowCardPoints + 100; }
		if (SSPT2 == true) { script.yellowCardPoints = script.yellowCardPoints + 150; }
		if (SSPT3 == true) { script.yellowCardPoints = script.yellowCardPoints + 200; }
		if (SSPT4 == true) { script.yellowCardPoints = script.yellowCardPoints + 250; }
		if (SSPT5 == true) { script.yellowCardPoints = script.yellowCardPoints + 300; }
		if (SSPT6 == true) { script.yellowCardPoints = script.yellowCardPoints + 350; }
		if (SSPT7 == true) { script.yellowCardPoints = script.yellowCardPoints + 400; }
	}
    public virtual void Main () {
		
	}
}
