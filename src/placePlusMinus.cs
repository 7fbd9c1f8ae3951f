/*
 * Does the same as a single player-card button, but a click destroys the MasterCard object rather
 * than this button's own object. Start caches the button and the deal_CardsV2 on the object named
 * gameManager. Update mirrors lockplayer into the button. A click places a clone of thiscard into
 * the slot chosen by the size of playerCardOpen and adds its cardNumber to playersHand. It then
 * destroys MasterCard, may set playerTieBreaker, locks the player and adds the flagged points to
 * the manager's totals.
 */
using System;
using UnityEngine;

[Serializable]
public class placePlusMinus : MonoBehaviour
{
	public GameObject gameManager;

	public deal_CardsV2 script;

	/// <summary>
	/// Prefab copied into the player slot; it must carry card_Value, whose cardNumber is added to
	/// playersHand.
	/// </summary>
	public GameObject thiscard;

	public GameObject clone;

	public bool isEnabled;

	/// <summary>
	/// Object removed on click. This button's own GameObject goes with it only if it is MasterCard
	/// or a child of it.
	/// </summary>
	public GameObject MasterCard;

	public GameObject thisbutton;

	public UIButton btn;

	public bool tieBreaker;

	/// <summary>
	/// Per-card scoring flags read only by CardScore; each true one adds its own amount
	/// independently.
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

	public virtual void Start()
	{
		thisbutton = base.gameObject;
		btn = (UIButton)base.gameObject.GetComponent(typeof(UIButton));
		gameManager = GameObject.Find("gameManager");
		// GameObject.Find only sees active objects, so a missing or inactive gameManager makes
		// this line throw.
		script = (deal_CardsV2)gameManager.GetComponent(typeof(deal_CardsV2));
	}

	public virtual void Update()
	{
		bool flag = true;
		// While lockplayer is set the button is disabled; once it is cleared the button is enabled
		// again.
		if (script.lockplayer == flag)
		{
			btn.isEnabled = false;
		}
		else if (!script.lockplayer)
		{
			btn.isEnabled = true;
		}
	}

	public virtual void OnClick()
	{
		bool flag = true;
		PlayerCardPosition();
		// Destroy takes effect at the end of the frame, so the tie-breaker, lock and scoring steps
		// below still run.
		DestroyThisButton();
		if (tieBreaker == flag)
		{
			script.playerTieBreaker = true;
			print("player played tie breaker card");
		}
		// Locking stops further card buttons from enabling in Update until the manager resets
		// lockplayer.
		script.lockplayer = true;
		CardScore();
	}

	/// <summary>
	/// Points per flag: B1 to B7 add 400 to 1000 (step 100) to blue. BR1 to BR7 add 200 to 500 and
	/// R1 to R7 add 400 to 700 (step 50). SM, SP, SS, ST, SD and SSPT add to yellow, e.g. SD adds
	/// 500 and SSPT4 adds 250.
	/// </summary>
	public virtual void CardScore()
	{
		bool flag = true;
		if (B1 == flag)
		{
			script.blueCardPoints += 400;
		}
		if (B2 == flag)
		{
			script.blueCardPoints += 500;
		}
		if (B3 == flag)
		{
			script.blueCardPoints += 600;
		}
		if (B4 == flag)
		{
			script.blueCardPoints += 700;
		}
		if (B5 == flag)
		{
			script.blueCardPoints += 800;
		}
		if (B6 == flag)
		{
			script.blueCardPoints += 900;
		}
		if (B7 == flag)
		{
			script.blueCardPoints += 1000;
		}
		if (BR1 == flag)
		{
			script.blueRedPoints += 200;
		}
		if (BR2 == flag)
		{
			script.blueRedPoints += 250;
		}
		if (BR3 == flag)
		{
			script.blueRedPoints += 300;
		}
		if (BR4 == flag)
		{
			script.blueRedPoints += 350;
		}
		if (BR5 == flag)
		{
			script.blueRedPoints += 400;
		}
		if (BR6 == flag)
		{
			script.blueRedPoints += 450;
		}
		if (BR7 == flag)
		{
			script.blueRedPoints += 500;
		}
		if (R1 == flag)
		{
			script.redCardPoints += 400;
		}
		if (R2 == flag)
		{
			script.redCardPoints += 450;
		}
		if (R3 == flag)
		{
			script.redCardPoints += 500;
		}
		if (R4 == flag)
		{
			script.redCardPoints += 550;
		}
		if (R5 == flag)
		{
			script.redCardPoints += 600;
		}
		if (R6 == flag)
		{
			script.redCardPoints += 650;
		}
		if (R7 == flag)
		{
			script.redCardPoints += 700;
		}
		if (SM15 == flag)
		{
			script.yellowCardPoints += 200;
		}
		if (SM26 == flag)
		{
			script.yellowCardPoints += 250;
		}
		if (SP15 == flag)
		{
			script.yellowCardPoints += 200;
		}
		if (SP26 == flag)
		{
			script.yellowCardPoints += 250;
		}
		if (SS == flag)
		{
			script.yellowCardPoints += 250;
		}
		if (ST == flag)
		{
			script.yellowCardPoints += 100;
		}
		if (SD == flag)
		{
			script.yellowCardPoints += 500;
		}
		if (SSPT1 == flag)
		{
			script.yellowCardPoints += 100;
		}
		if (SSPT2 == flag)
		{
			script.yellowCardPoints += 150;
		}
		if (SSPT3 == flag)
		{
			script.yellowCardPoints += 200;
		}
		if (SSPT4 == flag)
		{
			script.yellowCardPoints += 250;
		}
		if (SSPT5 == flag)
		{
			script.yellowCardPoints += 300;
		}
		if (SSPT6 == flag)
		{
			script.yellowCardPoints += 350;
		}
		if (SSPT7 == flag)
		{
			script.yellowCardPoints += 400;
		}
	}

	/// <summary>
	/// Destroying MasterCard also destroys all of its children, as Unity does for any destroyed
	/// parent.
	/// </summary>
	public virtual void DestroyThisButton()
	{
		UnityEngine.Object.Destroy(MasterCard);
	}

	public virtual void PlayerCardPosition()
	{
		// The slot number is 10 minus the open-slot count. For example, Count 6 places the card at
		// pPos4 as playerFour. No branch changes Count, so a single slot is filled, and a Count of
		// 0 or above 9 fills none.
		if (script.playerCardOpen.Count == 9)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos1.transform.position, base.transform.rotation);
			clone.name = "playerOne";
			script.children.Add(clone);
			int cardNumber = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber;
		}
		if (script.playerCardOpen.Count == 8)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos2.transform.position, base.transform.rotation);
			clone.name = "playerTwo";
			script.children.Add(clone);
			int cardNumber2 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber2;
		}
		if (script.playerCardOpen.Count == 7)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos3.transform.position, base.transform.rotation);
			clone.name = "playerThree";
			script.children.Add(clone);
			int cardNumber3 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber3;
		}
		if (script.playerCardOpen.Count == 6)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos4.transform.position, base.transform.rotation);
			clone.name = "playerFour";
			script.children.Add(clone);
			int cardNumber4 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber4;
		}
		if (script.playerCardOpen.Count == 5)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos5.transform.position, base.transform.rotation);
			clone.name = "playerFive";
			script.children.Add(clone);
			int cardNumber5 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber5;
		}
		if (script.playerCardOpen.Count == 4)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos6.transform.position, base.transform.rotation);
			clone.name = "playerSix";
			script.children.Add(clone);
			int cardNumber6 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber6;
		}
		if (script.playerCardOpen.Count == 3)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos7.transform.position, base.transform.rotation);
			clone.name = "playerSeven";
			script.children.Add(clone);
			int cardNumber7 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber7;
		}
		if (script.playerCardOpen.Count == 2)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos8.transform.position, base.transform.rotation);
			clone.name = "playerEight";
			script.children.Add(clone);
			int cardNumber8 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber8;
		}
		if (script.playerCardOpen.Count == 1)
		{
			clone = (GameObject)UnityEngine.Object.Instantiate(thiscard, script.pPos9.transform.position, base.transform.rotation);
			clone.name = "playerNine";
			script.children.Add(clone);
			int cardNumber9 = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
			script.playersHand += cardNumber9;
		}
		// The entry at index 1 is removed, so each click moves placement one slot forward, e.g.
		// from 5 to 4. The final entry is kept, and that case starts the manager's NineCards
		// coroutine.
		if (script.playerCardOpen.Count > 1)
		{
			script.playerCardOpen.RemoveRange(1, 1);
			print("removed player card slot");
		}
		else if (script.playerCardOpen.Count == 1)
		{
			print("player card slots = 1");
			// The coroutine is owned by the manager so it keeps running after this click destroys
			// MasterCard.
			script.StartCoroutine(script.NineCards());
		}
	}
}
