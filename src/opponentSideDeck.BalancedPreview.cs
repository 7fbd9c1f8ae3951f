/*
 * Tears down and fills the balanced opponent side-deck preview. DestroyCards walks the twelve card
 * slots go11 to go22 in order, flagging each one that exists for removal with a pause after each.
 * CardDetection reads the card flags on go5 and appends the one matching value object to
 * sideOpponentCardsBalanced. Neither method calls the other, and each call of CardDetection adds
 * to the list without clearing it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class opponentSideDeck : MonoBehaviour
{
	/// <summary>
	/// This must be started with StartCoroutine because it yields, and stopping the coroutine early
	/// leaves the later slots unflagged. Setting destroyCard only marks the card, and its
	/// InstantiateOnObject component does the actual removal.
	/// </summary>
	public IEnumerator DestroyCards()
	{
		print("destroying cards");

		// Empty slots are skipped with no pause, so run time is the number of filled slots times
		// destroyBalancedTime. For example, with go11, go13 and go14 filled and a delay of 0.5,
		// flags go out at 0, 0.5 and 1.0 seconds, and the coroutine ends at 1.5.
		if(go11 != null)
		{
			// The slot object needs an InstantiateOnObject component. The wait follows the flag,
			// so even the last filled slot is followed by one pause.
			go11.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go12 != null)
		{
			go12.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go13 != null)
		{
			go13.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go14 != null)
		{
			go14.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go15 != null)
		{
			go15.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go16 != null)
		{
			go16.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go17 != null)
		{
			go17.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go18 != null)
		{
			go18.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go19 != null)
		{
			go19.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go20 != null)
		{
			go20.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go21 != null)
		{
			go21.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}

		if(go22 != null)
		{
			go22.GetComponent<InstantiateOnObject>().destroyCard = true;
			yield return new WaitForSeconds(destroyBalancedTime);
		}
	}

	/// <summary>
	/// At most one value is added per call, because the else-if chain stops at the first true flag
	/// in the order Blue 1 to 7, Red 1 to 7, BlueRed 1 to 7, then the special cards. If BlueCard3
	/// and RedCard1 are both set, only value3plus is added. If no flag is set, the list is
	/// unchanged. Calling it twice for the same card adds the value twice.
	/// </summary>
	public void CardDetection()
	{
		// Comparing a flag to yes gives the same result as testing the flag itself.
		bool yes = true;

		// go5 must be assigned and carry a card_Value component, since every branch reads it.
		if(go5.GetComponent<card_Value>().BlueCard1 == yes)
		{
			sideOpponentCardsBalanced.Add(value1plus);
			print("added B1 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard2 == yes)
		{
			sideOpponentCardsBalanced.Add(value2plus);
			print("added B2 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard3 == yes)
		{
			sideOpponentCardsBalanced.Add(value3plus);
			print("added B3 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard4 == yes)
		{
			sideOpponentCardsBalanced.Add(value4plus);
			print("added B4 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard5 == yes)
		{
			sideOpponentCardsBalanced.Add(value5plus);
			print("added B5 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard6 == yes)
		{
			sideOpponentCardsBalanced.Add(value6plus);
			print("added B6 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueCard7 == yes)
		{
			sideOpponentCardsBalanced.Add(value7plus);
			print("added B7 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard1 == yes)
		{
			// Red flags map to the minus values, using the same 1 to 7 numbering as the blue ones.
			sideOpponentCardsBalanced.Add(value1minus);
			print("added R1 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard2 == yes)
		{
			sideOpponentCardsBalanced.Add(value2minus);
			print("added R2 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard3 == yes)
		{
			sideOpponentCardsBalanced.Add(value3minus);
			print("added R3 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard4 == yes)
		{
			sideOpponentCardsBalanced.Add(value4minus);
			print("added R4 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard5 == yes)
		{
			sideOpponentCardsBalanced.Add(value5minus);
			print("added R5 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard6 == yes)
		{
			sideOpponentCardsBalanced.Add(value6minus);
			print("added R6 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().RedCard7 == yes)
		{
			sideOpponentCardsBalanced.Add(value7minus);
			print("added R7 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard1 == yes)
		{
			// Blue-red flags map to the plusMinus values. The special-card branches after these
			// add their value without printing a log line.
			sideOpponentCardsBalanced.Add(plusMinus1);
			print("added BR1 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard2 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus2);
			print("added BR2 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard3 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus3);
			print("added BR3 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard4 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus4);
			print("added BR4 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard5 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus5);
			print("added BR5 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard6 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus6);
			print("added BR6 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().BlueRedCard7 == yes)
		{
			sideOpponentCardsBalanced.Add(plusMinus7);
			print("added BR7 to opponent side deck");
		}

		else if(go5.GetComponent<card_Value>().SpecialPlus15 == yes) sideOpponentCardsBalanced.Add(specialPlus15);

		else if(go5.GetComponent<card_Value>().SpecialPlus26 == yes) sideOpponentCardsBalanced.Add(specialPlus26);

		else if(go5.GetComponent<card_Value>().SpecialMinus15 == yes) sideOpponentCardsBalanced.Add(specialMinus15);

		else if(go5.GetComponent<card_Value>().SpecialMinus26 == yes) sideOpponentCardsBalanced.Add(specialMinus26);

		else if(go5.GetComponent<card_Value>().SpecialSingle == yes) sideOpponentCardsBalanced.Add(specialSubtract);

		else if(go5.GetComponent<card_Value>().SpecialDouble == yes) sideOpponentCardsBalanced.Add(specialDouble);

		else if(go5.GetComponent<card_Value>().SpecialTriple == yes) sideOpponentCardsBalanced.Add(specialTie);
	}
}
