/*
 * Deals an opening hand of two cards each to player and dealer by cloning prefabs from a draw
 * pool. Start fills the pool from deck; a click runs StartDealing, which calls DealCard four times
 * and moves each clone to a slot. DealCard removes each drawn prefab from cards, so no prefab
 * comes up twice until the pool runs empty and is refilled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class deal_Cards : MonoBehaviour
{	
	public	List<GameObject>	deck;
	/// <summary>
	/// Draw pool of prefabs still available; DealCard removes entries and ResetDeck appends the
	/// whole deck back.
	/// </summary>
	public	List<GameObject>	cards				= new List<GameObject>();
	public	List<Transform>		playerCardSlots;
	public	List<Transform>		playerCardOpen		= new List<Transform>();
	public	List<GameObject>	dealerCardSlots;
	public	List<GameObject>	dealerCardOpen		= new List<GameObject>();
	
	/// <summary>
	/// Wait before each of the four cards, so the default spreads the opening deal over 1.2
	/// seconds.
	/// </summary>
	public	float	delayTime 					= 0.3f;
	public	int		dealersHand;
	public	int		playerHand;
	
	/// <summary>
	/// Dealer and player slot positions; StartDealing places cards at the first two of each.
	/// </summary>
	public	Transform	dPos1;
	public	Transform	dPos2;
	public	Transform	dPos3;
	public	Transform	dPos4;
	public	Transform	dPos5;
	public	Transform	dPos6;
	public	Transform	dPos7;
	public	Transform	dPos8;
	public	Transform	dPos9;
	
	public	Transform	pPos1;
	public	Transform	pPos2;
	public	Transform	pPos3;
	public	Transform	pPos4;
	public	Transform	pPos5;
	public	Transform	pPos6;
	public	Transform	pPos7;
	public	Transform	pPos8;
	public	Transform	pPos9;
	
	public	GameObject	dealerFirstCard;
	public	GameObject	dealerSecondCard;
	public	GameObject	playerFirstCard;
	public	GameObject	playerSecondCard;
	
	public void Start()
	{
		ResetDeck();
	}
	
	public void OnClick()
	{
		StartCoroutine(StartDealing());
	}
	
	/// <summary>
	/// Deals player, dealer, player, dealer, with delayTime before each card. Each card is renamed
	/// and kept as dealt, so a leftover object with the same name is never taken for it.
	/// </summary>
	public IEnumerator StartDealing()
	{
		yield return new WaitForSeconds(delayTime);
		GameObject playerCard1					= DealCard();
		playerCard1.transform.position			= pPos1.transform.position;
		playerCard1.name						= "playerFirst";
		playerFirstCard							= playerCard1;
		int card1Value							= playerFirstCard.GetComponent<card_Value>().cardNumber;
		
		yield return new WaitForSeconds(delayTime);
		GameObject dealerCard1					= DealCard();
		dealerCard1.transform.position			= dPos1.transform.position;
		dealerCard1.name						= "dealerFirst";
		dealerFirstCard							= dealerCard1;
		int dCard1								= dealerFirstCard.GetComponent<card_Value>().cardNumber;
		
		yield return new WaitForSeconds(delayTime);
		GameObject playerCard2					= DealCard();
		playerCard2.transform.position			= pPos2.transform.position;
		playerCard2.name						= "playerSecond";
		playerSecondCard						= playerCard2;
		int card2Value							= playerSecondCard.GetComponent<card_Value>().cardNumber;
		
		yield return new WaitForSeconds(delayTime);
		GameObject dealerCard2					= DealCard();
		dealerCard2.transform.position			= dPos2.transform.position;
		dealerCard2.name						= "dealerSecond";	
		dealerSecondCard						= dealerCard2;
		int dCard2								= dealerSecondCard.GetComponent<card_Value>().cardNumber;
	}

	public GameObject DealCard()
	{
		// Refilling only when empty keeps ResetDeck's append from duplicating prefabs still in the
		// pool.
		if (cards.Count == 0)
			ResetDeck();
		// The integer overload excludes the upper bound: with 3 cards left the index is 0, 1 or 2.
		int randomCard							= Random.Range(0, cards.Count);
		GameObject newCard						= Instantiate(cards[randomCard])
													as GameObject;
		// The prefab leaves the pool after cloning; the returned clone is what gets placed on the
		// table.
		cards.RemoveAt(randomCard);
		print("dealcard");
		return newCard;
	}

	public void ResetDeck()
	{
		cards.AddRange(deck);
	}
}
