/*
 * Drives the opponent's side of a turn. One coroutine decides whether the opponent stands and then
 * hands the turn back to the player. Another deals four random side cards from the remaining pool
 * into four fixed slots. Both read and write shared state on the script object, such as the hands,
 * the stand flags and the turn handling. Dealing draws from sideOpponentCards without putting
 * cards back, so the pool shrinks across calls until it is empty and gets reset.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Linq;
using Random = UnityEngine.Random;

public partial class opponentSideDeck : MonoBehaviour
{

	/// <summary>
	/// Checks the stand rules in order and stops at the first match, so an exact 20 always stands
	/// whatever the player holds. Example: an opponent on 18 against a standing player on 18 stands
	/// by the tie rule, while an opponent on 17 against a standing 17 matches nothing and keeps
	/// playing. Every path ends by handing the turn back through script.PlayerTurn.
	/// </summary>
	IEnumerator DecideOpponentStand()
	{
		if(script.opponentStand == true)
		{
			print("game is double checking if opponent is standing, should not happen");
			yield return new WaitForSeconds (1);
		}
		else
		{
			
		if(script.opponentsHand == 20)
		{
			script.opponentStand = true;
			print ("Opponent Standing on 20");
			yield return new WaitForSeconds (1);
		}
		else
		{
			
			if((script.opponentsHand == 18 || script.opponentsHand == 19) && script.opponentsHand > script.playersHand && script.playerStand == false)
			{
				script.opponentStand = true;
				print ("Opponent Standing on 18 or 19 while player is not standing");
				yield return new WaitForSeconds (1);
			}
			else
			{
				// Once the player has stood, a tie is enough to stand, unlike the rule above. This
				// branch and the next one do not wait a second.
				if((script.opponentsHand == 18 || script.opponentsHand == 19) && script.opponentsHand >= script.playersHand && script.playerStand == true)
				{
					script.opponentStand = true;
					print ("Opponent Standing on 18 or 19 while player is standing");
				}
				else
				{
					// Catches a lead below 18 over a standing player, for instance 16 against 15.
					if(script.opponentsHand <= 20 && script.opponentsHand > script.playersHand && script.playerStand == true)
					{
						script.opponentStand = true;
						print ("Opponent standing on less than or equal to 20 because opponent is standing on something");
					}
					else
					{
						// Above 20 the opponent is marked standing and scoring starts, and control
						// still falls through to PlayerTurn afterward.
						if(script.opponentsHand > 20)
						{
							script.opponentStand = true;
							print ("Opponent gives up because it has a score over 20");
							yield return new WaitForSeconds (1);
							StartCoroutine(script.CheckScores());
						}
						else
						{
							print("Opponent does not stand");
							yield return new WaitForSeconds(1);
						}
					}
				}
			}
		}
		}
		script.PlayerTurn();
		yield return null;
	}

	/// <summary>
	/// Deals up to four cards. Each block fires only when exactly that many cards have already left
	/// the pool, so from a full pool the removal in one block unlocks the next. Example: with 10 of
	/// 10 cards, card 1 is dealt and 9 are left, then card 2 leaves 8, and so on until all four are
	/// dealt.
	/// </summary>
	public IEnumerator DealFourOpponentSideCards()
	{
		//card1
		if(sideOpponentCards.Count == 0)
		{
			// An empty pool is reset before any draw, so the first block's full-pool condition can
			// match.
			ResetSideDeck();
		}
		yield return new WaitForSeconds(waitTime);

		if (sideOpponentCards.Count == sideOpponentDeck.Count)
		{
			int x;
			// Integer Random.Range excludes its upper bound, so x is always a valid index into the
			// current pool.
			x = Random.Range(0, sideOpponentCards.Count);
			
			go1 = Instantiate(sideOpponentCards[x]) as GameObject;
			go1.transform.position = dPos1.transform.position;
			go1.name = "opponentHand1";
			// Slot 1 keeps the card's cardNumber in cardValue1 and its cardNumber2 in cardValue5.
			// Slots 2 to 4 follow the same pairing with 2/6, 3/7 and 4/8.
			cardValue1 = go1.GetComponent<card_Value>().cardNumber;
			cardValue5 = go1.GetComponent<card_Value>().cardNumber2;
			cardTie1 = go1.GetComponent<card_Value>().tieBreaker;
			cardDouble1 = go1.GetComponent<card_Value>().doubler;
			
			// Removing the drawn prefab makes this a draw without replacement. It also lowers
			// Count by one, which is what the next block's condition tests.
			sideOpponentCards.RemoveAt(x);
			
			go1.GetComponent<InstantiateOnObject>().destroyCard = false;
			// Without xRayVision, a back card is spawned as a child so it covers the face and
			// moves with the card.
			if (xRayVision == false)
			{
				var c1 = Instantiate(backCard, go1.transform.position, go1.transform.rotation) as GameObject;
				c1.transform.parent = go1.transform;
			}
			
			yield return new WaitForSeconds(waitTime);
		}
		//card2
		if (sideOpponentCards.Count == sideOpponentDeck.Count - 1)
		{
			int x;
			x = Random.Range(0, sideOpponentCards.Count);
			
			go2 = Instantiate(sideOpponentCards[x]) as GameObject;
			go2.transform.position = dPos2.transform.position;
			go2.name = "opponentHand2";
			cardValue2 = go2.GetComponent<card_Value>().cardNumber;
			cardValue6 = go2.GetComponent<card_Value>().cardNumber2;
			cardTie2 = go2.GetComponent<card_Value>().tieBreaker;
			cardDouble2 = go2.GetComponent<card_Value>().doubler;
			
			sideOpponentCards.RemoveAt(x);
			
			go2.GetComponent<InstantiateOnObject>().destroyCard = false;
			if (xRayVision == false)
			{
				var c2 = Instantiate(backCard, go2.transform.position, go2.transform.rotation) as GameObject;
				c2.transform.parent = go2.transform;
			}
			
			yield return new WaitForSeconds(waitTime);
		}
		//card3
		if (sideOpponentCards.Count == sideOpponentDeck.Count - 2)
		{
			int x;
			x = Random.Range(0, sideOpponentCards.Count);
			
			go3 = Instantiate(sideOpponentCards[x]) as GameObject;
			go3.transform.position = dPos3.transform.position;
			go3.name = "opponentHand3";
			cardValue3 = go3.GetComponent<card_Value>().cardNumber;
			cardValue7 = go3.GetComponent<card_Value>().cardNumber2;
			cardTie3 = go3.GetComponent<card_Value>().tieBreaker;
			cardDouble3 = go3.GetComponent<card_Value>().doubler;
			
			sideOpponentCards.RemoveAt(x);
			
			go3.GetComponent<InstantiateOnObject>().destroyCard = false;
			if (xRayVision == false)
			{
				var c3 = Instantiate(backCard, go3.transform.position, go3.transform.rotation) as GameObject;
				c3.transform.parent = go3.transform;
			}
			
			
			yield return new WaitForSeconds(waitTime);
		}
		//card4
		if (sideOpponentCards.Count == sideOpponentDeck.Count - 3)
		{
			int x;
			x = Random.Range(0, sideOpponentCards.Count);
			
			go4 = Instantiate(sideOpponentCards[x]) as GameObject;
			go4.transform.position = dPos4.transform.position;
			go4.name = "opponentHand4";
			cardValue4 = go4.GetComponent<card_Value>().cardNumber;
			cardValue8 = go4.GetComponent<card_Value>().cardNumber2;
			cardTie4 = go4.GetComponent<card_Value>().tieBreaker;
			cardDouble4 = go4.GetComponent<card_Value>().doubler;
			
			sideOpponentCards.RemoveAt(x);
			
			go4.GetComponent<InstantiateOnObject>().destroyCard = false;
			if (xRayVision == false)
			{
				var c4 = Instantiate(backCard, go4.transform.position, go4.transform.rotation) as GameObject;
				c4.transform.parent = go4.transform;
				
			}
			
		}
		// Caches each dealt card's played flag after the last slot is filled.
		go1value = go1.GetComponent<card_Value> ().played;
		go2value = go2.GetComponent<card_Value> ().played;
		go3value = go3.GetComponent<card_Value> ().played;
		go4value = go4.GetComponent<card_Value> ().played;

		print ("Dealt Opponent Side Cards");
	
	} 
}
