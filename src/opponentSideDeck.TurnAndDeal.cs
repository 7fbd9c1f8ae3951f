/*
 * Runs the opponent's side of a card game aimed at a total of 20. It deals, plays and replaces the
 * opponent's four hidden side cards, places drawn table cards, and decides whether the opponent
 * stands. Shared state lives on `script`: `opponentsHand`, `playersHand`, the stand flags, the
 * `children` list, table positions `dPos1` to `dPos9`, and `OpponentCardOpen`, whose Count counts
 * down the free table slots from 9. Each hand slot N keeps `goN`, a played flag `goNvalue`, two
 * face values, and tie and double flags. `AIPlayCard` ends by starting `DoesOpponentStand`, which
 * hands control back through `script.PlayerTurn`.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class opponentSideDeck : MonoBehaviour {


    /// <summary>
    /// Decides whether the opponent stands by comparing `opponentsHand` with `playersHand` and
    /// `playerStand`. The first matching branch wins, so the order matters. For example, 19 against
    /// 17 stands while the player is still drawing, and 17 against 15 stands only once the player
    /// stands. In every case control then goes to `script.PlayerTurn`.
    /// </summary>
    public IEnumerator DoesOpponentStand(){

        // If the opponent already stands, this only pauses and still reaches `PlayerTurn` below.
        if (script.opponentStand == true)
        {
            print("game is double checking if opponent is standing, should not happen");
            yield return new WaitForSeconds(1);
        }
        else if (script.opponentsHand == 20){
        // Exactly 20 always stands, whatever the player holds.
        script.opponentStand = true;
            print("Opponent Standing on 20");
            yield return new WaitForSeconds(1);
        }

        else if ((script.opponentsHand == 18 || script.opponentsHand == 19) && script.opponentsHand > script.playersHand && script.playerStand == false)
        {
            // On 18 or 19 the opponent must be strictly ahead of a player who is still drawing. A
            // tie such as 18 against 18 falls through to the final branch and does not stand.
            script.opponentStand = true;
            print("Opponent Standing on 18 or 19 while player is not standing");
            yield return new WaitForSeconds(1);
        }

        else if ((script.opponentsHand == 18 || script.opponentsHand == 19) && script.opponentsHand >= script.playersHand && script.playerStand == true)
        {
            // Once the player stands, a tie on 18 or 19 is enough. This branch and the next skip
            // the one-second pause the others take.
            script.opponentStand = true;
            print("Opponent Standing on 18 or 19 while player is standing");
        }

        else if (script.opponentsHand <= 20 && script.opponentsHand > script.playersHand && script.playerStand == true)
        {
            // Stands on any total up to 20 that beats a standing player, for example 15 against
            // 14. A total at or below the standing player's, such as 15 against 17, matches
            // nothing and does not stand.
            script.opponentStand = true;
            print("Opponent standing on less than or equal to 20 because opponent is standing on something");
        }

        else if (script.opponentsHand > 20)
        {
            // A total over 20 stands and starts the score check on `script`. Execution still
            // continues to `PlayerTurn` after the pause.
            script.opponentStand = true;
            print("Opponent gives up because it has a score over 20");
            yield return new WaitForSeconds(1);
            StartCoroutine(script.CheckScores());
        }
        else
        {
            // Reached for every other case, for example 17 against 15 while the player has not
            // stood.
            print("Opponent does not stand");
            yield return new WaitForSeconds(1);
        }

        // Every branch, the over-20 one included, ends by passing the turn to the player.
        script.PlayerTurn();

        yield return null;
    }

    /// <summary>
    /// The opponent's think step, started by deal_CardsV2.OpponentTurn after its draw. After a pause it
    /// plays at most one unplayed hand card: one that brings opponentsHand to exactly 20, or, when the
    /// hand is over 20, one that brings it back to 20 or below. Either face of a card may fit; a double
    /// adds the previous opponent card's value again. Then DoesOpponentStand decides the stand.
    /// </summary>
    public IEnumerator AIPlayCard(){

        // The pause comes first, so the think step is visible before any card moves.
        yield return new WaitForSeconds(waitTime);
        // The parallel arrays are indexed by hand slot 0 to 3, so `played[n]` mirrors `go1value`
        // to `go4value` at the time of the snapshot.
        GameObject[] hand = { go1, go2, go3, go4 };
        bool[] played = { go1value, go2value, go3value, go4value };
        // Holds each slot's first face at indices 0 to 3 (`cardNumber`) and its second face at 4
        // to 7 (`cardNumber2`). Loop index i therefore picks slot i % 4 and its first face on the
        // first pass, then its second face on the second pass.
        int[] faces = { cardValue1, cardValue2, cardValue3, cardValue4, cardValue5, cardValue6, cardValue7, cardValue8 };
        bool[] doubles = { cardDouble1, cardDouble2, cardDouble3, cardDouble4 };
        bool[] ties = { cardTie1, cardTie2, cardTie3, cardTie4 };
        string[] slots = { "opponentOne", "opponentTwo", "opponentThree", "opponentFour", "opponentFive", "opponentSix", "opponentSeven", "opponentEight", "opponentNine" };
        // `OpponentCardOpen` starts at 9 and loses one entry per placed table card, so this is the
        // index of the next free table slot. For example, a Count of 7 gives `next` = 2, the third
        // slot, and `previous` finds the object named "opponentTwo".
        int next = 9 - script.OpponentCardOpen.Count;
        // `previous` is null when no table card has been placed yet, or when `GameObject.Find`
        // finds no object with that name.
        GameObject previous = next > 0 ? GameObject.Find(slots[next - 1]) : null;

        for (int i = 0; i < 8; i++){
            int n = i % 4;
            // Skips a slot that was already played, destroyed or empty. A double is tried only on
            // the first pass, because it has no second face, and only when there is a previous
            // card whose value it can repeat.
            if (played[n] == true || hand[n] == null || (doubles[n] == true && (i > 3 || previous == null))){
                continue;
            }
            // A double copies the previous table card's `cardNumber`: after a 6 it is worth 6. Any
            // other card uses the face chosen by the pass.
            int value = doubles[n] == true ? previous.GetComponent<card_Value>().cardNumber : faces[i];
            // Plays a card that lands exactly on 20, or one that rescues a total over 20. From 17
            // a +3 plays. From 23 a -4 plays, giving 19, but a +2 does not.
            if (script.opponentsHand + value == 20 || (script.opponentsHand > 20 && script.opponentsHand + value <= 20)){
                // These are the shared table positions on `script`, not this component's `dPos1`
                // to `dPos4`, which hold the hand.
                Transform[] spots = { script.dPos1, script.dPos2, script.dPos3, script.dPos4, script.dPos5, script.dPos6, script.dPos7, script.dPos8, script.dPos9 };
                GameObject card = hand[n];
                card.transform.position = spots[next].position;
                // Renaming to the slot name lets a later double find this card through
                // `GameObject.Find`.
                card.name = slots[next];
                script.children.Add(card);
                // Removes the back cover that the deal routines parent onto the card when
                // `xRayVision` is off, which reveals its face. The cover is matched by the prefab
                // name plus Unity's "(Clone)" suffix.
                for (int c = card.transform.childCount - 1; c >= 0; c--){
                    if (card.transform.GetChild(c).name == backCard.name + "(Clone)"){
                        Destroy(card.transform.GetChild(c).gameObject);
                    }
                }
                script.opponentsHand += value;
                // Setting the played flag stops the card from being chosen again and marks its
                // slot for `DestroyOldCards` and the redeal routines.
                if (n == 0) go1value = true;
                if (n == 1) go2value = true;
                if (n == 2) go3value = true;
                if (n == 3) go4value = true;
                // The tie-breaker flag is recorded on `script` only when the played card carries
                // it.
                if (ties[n] == true){
                    script.opponentTieBreaker = true;
                    print("opponent played tie breaker card");
                }
                print("Opponent played a side card worth " + value);
                // Uses up a table slot in the same way as `OpponentCardPosition`. When only one
                // entry is left, nothing is removed and `script.NineCards` is started instead.
                if (script.OpponentCardOpen.Count > 1){
                    script.OpponentCardOpen.RemoveRange(1, 1);
                }
                else {
                    StartCoroutine(script.NineCards());
                }
                // At most one side card is played per think step.
                break;
            }
        }
        // The stand decision runs whether or not a card was played.
        StartCoroutine(DoesOpponentStand());
    }

    /// <summary>
    /// Destroys every hand object whose played flag is set, including cards `AIPlayCard` moved onto
    /// the table. The flags are not cleared here. `DealMoreOpponentSideCard` and
    /// `DealTwoMoreOpponentSideCard` overwrite `go1` to `go4` and clear the flags, so this must run
    /// before them or the old objects are left in place.
    /// </summary>
    public void DestroyOldCards(){

        if (go1value == true){
        Destroy(go1);
            print ("destroyed go1 opponent hand card (cleaned)");
        }
        if (go2value == true){
            Destroy(go2);
            print ("destroyed go2 opponent hand card (cleaned)");
        }
        if (go3value == true){
            Destroy(go3);
            print ("destroyed go3 opponent hand card (cleaned)");
        }
        if (go4value == true){
            Destroy(go4);
            print ("destroyed go4 opponent hand card (cleaned)");
        }
    }

    /// <summary>
    /// Places one copy of `thiscard` in the table slot given by `OpponentCardOpen.Count` and adds
    /// its `cardNumber` to `opponentsHand`. A Count of 9 uses `dPos1` and "opponentOne", and a
    /// Count of k uses slot 10 - k, so a Count of 6 uses `dPos4` and "opponentFour". Each check
    /// reads the Count before the removal at the end, so only one branch runs per call. A Count of
    /// 0 or above 9 places nothing.
    /// </summary>
    public void OpponentCardPosition() {

        if (script.OpponentCardOpen.Count == 9) {

            // `clone` is a field, so it keeps referring to the most recently placed card after
            // this returns.
            clone = Instantiate(thiscard, script.dPos1.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentOne";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 8) {

            clone = Instantiate(thiscard, script.dPos2.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentTwo";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 7) {

            clone = Instantiate(thiscard, script.dPos3.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentThree";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 6) {

            clone = Instantiate(thiscard, script.dPos4.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentFour";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 5) {

            clone = Instantiate(thiscard, script.dPos5.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentFive";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 4) {

            clone = Instantiate(thiscard, script.dPos6.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentSix";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 3) {

            clone = Instantiate(thiscard, script.dPos7.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentSeven";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 2) {

            clone = Instantiate(thiscard, script.dPos8.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentEight";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        if (script.OpponentCardOpen.Count == 1) {

            clone = Instantiate(thiscard, script.dPos9.transform.position, transform.rotation) as GameObject;
            clone.name = "opponentNine";
            script.children.Add(clone);

            int cardV = clone.GetComponent<card_Value>().cardNumber;
            script.opponentsHand += cardV;
        }

        // `RemoveRange(1, 1)` removes one element while keeping index 0, so the Count can never
        // fall below 1 here. Once it reaches 1 the slot counter stops, and `script.NineCards` is
        // started on each such call.
        if (script.OpponentCardOpen.Count > 1) {

            script.OpponentCardOpen.RemoveRange (1, 1);
                    print ("removed opponent card slot");
        } 

        else if (script.OpponentCardOpen.Count == 1) {
            print("opponent card slots = 1");
            StartCoroutine (script.NineCards ());
        }
    }

    /// <summary>
    /// Deals four fresh side cards, one per hand slot, with a pause before each. The draw pool is
    /// refilled from the full deck only when it is empty at the start, so the four draws need at
    /// least four cards in the pool.
    /// </summary>
    public IEnumerator DealOpponentSideCard()
	{
        if (sideOpponentCards.Count == 0)
        {
            ResetSideDeck();
        }

        yield return new WaitForSeconds (waitTime);
		// Unity's integer `Random.Range` excludes its upper bound, so the index always falls
		// inside the pool.
		int sideOpponentCard1 = Random.Range (0, sideOpponentCards.Count);
		go1 = Instantiate (sideOpponentCards[sideOpponentCard1]) as GameObject;
		go1.transform.position = dPos1.transform.position;
		go1.name = "opponentHand1";
        // Both faces are stored for `AIPlayCard`: `cardNumber` in `cardValue1` and `cardNumber2`
        // in `cardValue5`. The same pattern holds for slots 2 to 4.
        cardValue1 = go1.GetComponent<card_Value>().cardNumber;
	    cardValue5 = go1.GetComponent<card_Value>().cardNumber2;

        cardTie1 = go1.GetComponent<card_Value>().tieBreaker;
        cardDouble1 = go1.GetComponent<card_Value>().doubler;

        // Removing the entry stops it from being drawn again until `ResetSideDeck` adds the deck
        // back.
        sideOpponentCards.RemoveAt (sideOpponentCard1);
		go1.GetComponent<InstantiateOnObject>().destroyCard = false;

        // When `xRayVision` is off, a back cover is parented to the card, so it moves with the
        // card. `AIPlayCard` later finds this cover by name to reveal the card.
        if (xRayVision == false)
        {
            GameObject card1 = (GameObject)Instantiate(backCard, go1.transform.position, go1.transform.rotation);
            card1.transform.parent = go1.transform;
        }

		yield return new WaitForSeconds (waitTime);
		int sideOpponentCard2 = Random.Range (0, sideOpponentCards.Count);
		go2 = Instantiate (sideOpponentCards[sideOpponentCard2]) as GameObject;
		go2.transform.position = dPos2.transform.position;
		go2.name = "opponentHand2";
        cardValue2 = go2.GetComponent<card_Value>().cardNumber;
	    cardValue6 = go2.GetComponent<card_Value>().cardNumber2;

        cardTie2 = go2.GetComponent<card_Value>().tieBreaker;
        cardDouble2 = go2.GetComponent<card_Value>().doubler;

        sideOpponentCards.RemoveAt (sideOpponentCard2);
		go2.GetComponent<InstantiateOnObject>().destroyCard = false;

        if (xRayVision == false)
        {
            GameObject card2 = (GameObject)Instantiate(backCard, go2.transform.position, go2.transform.rotation);
            card2.transform.parent = go2.transform;
        }

        yield return new WaitForSeconds (waitTime);
		int sideOpponentCard3 = Random.Range (0, sideOpponentCards.Count);
		go3 = Instantiate (sideOpponentCards[sideOpponentCard3]) as GameObject;
		go3.transform.position = dPos3.transform.position;
		go3.name = "opponentHand3";
        cardValue3 = go3.GetComponent<card_Value>().cardNumber;
	    cardValue7 = go3.GetComponent<card_Value>().cardNumber2;

        cardTie3 = go3.GetComponent<card_Value>().tieBreaker;
        cardDouble3 = go3.GetComponent<card_Value>().doubler;

        sideOpponentCards.RemoveAt (sideOpponentCard3);
		go3.GetComponent<InstantiateOnObject>().destroyCard = false;

        if (xRayVision == false)
        {
            GameObject card3 = (GameObject)Instantiate(backCard, go3.transform.position, go3.transform.rotation);
            card3.transform.parent = go3.transform;
        }

		yield return new WaitForSeconds (waitTime);
		int sideOpponentCard4 = Random.Range (0, sideOpponentCards.Count);
		go4 = Instantiate (sideOpponentCards[sideOpponentCard4]) as GameObject;
		go4.transform.position = dPos4.transform.position;
		go4.name = "opponentHand4";
        cardValue4 = go4.GetComponent<card_Value>().cardNumber;
	    cardValue8 = go4.GetComponent<card_Value>().cardNumber2;

        cardTie4 = go4.GetComponent<card_Value>().tieBreaker;
        cardDouble4 = go4.GetComponent<card_Value>().doubler;

        sideOpponentCards.RemoveAt (sideOpponentCard4);
		go4.GetComponent<InstantiateOnObject>().destroyCard = false;

        if (xRayVision == false)
        {
            GameObject card4 = (GameObject)Instantiate(backCard, go4.transform.position, go4.transform.rotation);
            card4.transform.parent = go4.transform;
        }

        // The played flags are read from the freshly dealt cards rather than set to false.
        go1value = go1.GetComponent<card_Value>().played;
        go2value = go2.GetComponent<card_Value>().played;
        go3value = go3.GetComponent<card_Value>().played;
        go4value = go4.GetComponent<card_Value>().played;

        print ("Dealt Opponent Side Cards");
	}

    /// <summary>
    /// Replaces only the slots whose played flag is set, clears each flag, and pauses after each
    /// replacement except the fourth. The old object is not destroyed here, so `DestroyOldCards`
    /// must run first. This routine does not refill the pool when it runs empty.
    /// </summary>
    public IEnumerator DealMoreOpponentSideCard()
    {

        if (go1value == true)
        {
            int sideOpponentCard1 = Random.Range(0, sideOpponentCards.Count);
            go1 = Instantiate(sideOpponentCards[sideOpponentCard1]) as GameObject;
            go1.transform.position = dPos1.transform.position;
            go1.name = "opponentHand1";
            cardValue1 = go1.GetComponent<card_Value>().cardNumber;
            cardValue5 = go1.GetComponent<card_Value>().cardNumber2;
            cardTie1 = go1.GetComponent<card_Value>().tieBreaker;
            cardDouble1 = go1.GetComponent<card_Value>().doubler;
            sideOpponentCards.RemoveAt(sideOpponentCard1);
            go1value = false;
            print("dealt new opponent side deck card 1");
            go1.GetComponent<InstantiateOnObject>().destroyCard = false;

            if (xRayVision == false)
            {
                GameObject card1 = (GameObject)Instantiate(backCard, go1.transform.position, go1.transform.rotation);
                card1.transform.parent = go1.transform;
            }

            yield return new WaitForSeconds(waitTime);
        }
        if (go2value == true)
        {
            int sideOpponentCard2 = Random.Range(0, sideOpponentCards.Count);
            go2 = Instantiate(sideOpponentCards[sideOpponentCard2]) as GameObject;
            go2.transform.position = dPos2.transform.position;
            go2.name = "opponentHand2";
            cardValue2 = go2.GetComponent<card_Value>().cardNumber;
            cardValue6 = go2.GetComponent<card_Value>().cardNumber2;
            cardTie2 = go2.GetComponent<card_Value>().tieBreaker;
            cardDouble2 = go2.GetComponent<card_Value>().doubler;
            sideOpponentCards.RemoveAt(sideOpponentCard2);
            go2value = false;
            print("dealt new opponent side deck card 2");
            go2.GetComponent<InstantiateOnObject>().destroyCard = false;

            if (xRayVision == false)
            {
                GameObject card2 = (GameObject)Instantiate(backCard, go2.transform.position, go2.transform.rotation);
                card2.transform.parent = go2.transform;
            }

            yield return new WaitForSeconds(waitTime);
        }
        if (go3value == true)
        {
            int sideOpponentCard3 = Random.Range(0, sideOpponentCards.Count);
            go3 = Instantiate(sideOpponentCards[sideOpponentCard3]) as GameObject;
            go3.transform.position = dPos3.transform.position;
            go3.name = "opponentHand3";
            cardValue3 = go3.GetComponent<card_Value>().cardNumber;
            cardValue7 = go3.GetComponent<card_Value>().cardNumber2;
            cardTie3 = go3.GetComponent<card_Value>().tieBreaker;
            cardDouble3 = go3.GetComponent<card_Value>().doubler;
            sideOpponentCards.RemoveAt(sideOpponentCard3);
            go3value = false;
            go3.GetComponent<InstantiateOnObject>().destroyCard = false;
            print("dealt new opponent side deck card 3");

            if (xRayVision == false)
            {
                GameObject card3 = (GameObject)Instantiate(backCard, go3.transform.position, go3.transform.rotation);
                card3.transform.parent = go3.transform;
            }

            yield return new WaitForSeconds(waitTime);
        }
        if (go4value == true)
        {
            int sideOpponentCard4 = Random.Range(0, sideOpponentCards.Count);
            go4 = Instantiate(sideOpponentCards[sideOpponentCard4]) as GameObject;
            go4.transform.position = dPos4.transform.position;
            go4.name = "opponentHand4";
            cardValue4 = go4.GetComponent<card_Value>().cardNumber;
            cardValue8 = go4.GetComponent<card_Value>().cardNumber2;
            cardTie4 = go4.GetComponent<card_Value>().tieBreaker;
            cardDouble4 = go4.GetComponent<card_Value>().doubler;
            sideOpponentCards.RemoveAt(sideOpponentCard4);
            go4value = false;
            go4.GetComponent<InstantiateOnObject>().destroyCard = false;
            print("dealt new opponent side deck card 4");

            if (xRayVision == false)
            {
                GameObject card4 = (GameObject)Instantiate(backCard, go4.transform.position, go4.transform.rotation);
                card4.transform.parent = go4.transform;
            }
        }

        print("Dealt new Opponent Side Cards");
    }

    /// <summary>
    /// Works like `DealMoreOpponentSideCard` but replaces at most `twoCardsRepeatValue` played
    /// slots, scanning slots 1 to 4 in order. For example, with a limit of 2 and slots 1, 3 and 4
    /// played, it replaces slots 1 and 3. On reaching slot 4 with the counter at 0, it exits early,
    /// leaving that slot flagged and skipping the final print.
    /// </summary>
    public IEnumerator DealTwoMoreOpponentSideCard()
    {

        // This resets the counter to the limit, so it always starts a call equal to
        // `twoCardsRepeatValue`.
        if (twoCards != twoCardsRepeatValue){
            twoCards = twoCardsRepeatValue;
            print("reseting the twoCard value function");
        }

            if (go1value == true)
            {
                // A counter at 0 ends the routine at the first played slot. A negative counter
                // matches neither branch, so that slot is skipped and the loop carries on.
                if (twoCards == 0){
                    yield break;
                }
                else if (twoCards > 0)
                {
                    int sideOpponentCard1 = Random.Range(0, sideOpponentCards.Count);
                    go1 = Instantiate(sideOpponentCards[sideOpponentCard1]) as GameObject;
                    go1.transform.position = dPos1.transform.position;
                    go1.name = "opponentHand1";
                    cardValue1 = go1.GetComponent<card_Value>().cardNumber;
                    cardValue5 = go1.GetComponent<card_Value>().cardNumber2;
                    cardTie1 = go1.GetComponent<card_Value>().tieBreaker;
                    cardDouble1 = go1.GetComponent<card_Value>().doubler;
                    sideOpponentCards.RemoveAt(sideOpponentCard1);
                    go1value = false;
                    print("dealt new opponent side deck card 1");
                    go1.GetComponent<InstantiateOnObject>().destroyCard = false;

                    if (xRayVision == false)
                    {
                        GameObject card1 = (GameObject)Instantiate(backCard, go1.transform.position, go1.transform.rotation);
                        card1.transform.parent = go1.transform;
                    }

                    // The counter drops only when a card is actually dealt.
                    twoCards--;
                    yield return new WaitForSeconds(waitTime);
                }
            }
            if (go2value == true)
            {
                if (twoCards == 0)
                {
                    yield break;
                }
                else if (twoCards > 0)
                {
                    int sideOpponentCard2 = Random.Range(0, sideOpponentCards.Count);
                    go2 = Instantiate(sideOpponentCards[sideOpponentCard2]) as GameObject;
                    go2.transform.position = dPos2.transform.position;
                    go2.name = "opponentHand2";
                    cardValue2 = go2.GetComponent<card_Value>().cardNumber;
                    cardValue6 = go2.GetComponent<card_Value>().cardNumber2;
                    cardTie2 = go2.GetComponent<card_Value>().tieBreaker;
                    cardDouble2 = go2.GetComponent<card_Value>().doubler;
                    sideOpponentCards.RemoveAt(sideOpponentCard2);
                    go2.GetComponent<InstantiateOnObject>().destroyCard = false;
                    go2value = false;
                    print("dealt new opponent side deck card 2");

                    if (xRayVision == false)
                    {
                        GameObject card2 = (GameObject)Instantiate(backCard, go2.transform.position, go2.transform.rotation);
                        card2.transform.parent = go2.transform;
                    }

                    twoCards--;
                    yield return new WaitForSeconds(waitTime);
                }
            }
            if (go3value == true)
            {
                if (twoCards == 0)
                {
                    yield break;
                }
                else if (twoCards > 0)
                {
                    int sideOpponentCard3 = Random.Range(0, sideOpponentCards.Count);
                    go3 = Instantiate(sideOpponentCards[sideOpponentCard3]) as GameObject;
                    go3.transform.position = dPos3.transform.position;
                    go3.name = "opponentHand3";
                    cardValue3 = go3.GetComponent<card_Value>().cardNumber;
                    cardValue7 = go3.GetComponent<card_Value>().cardNumber2;
                    cardTie3 = go3.GetComponent<card_Value>().tieBreaker;
                    cardDouble3 = go3.GetComponent<card_Value>().doubler;
                    sideOpponentCards.RemoveAt(sideOpponentCard3);
                    go3value = false;
                    go3.GetComponent<InstantiateOnObject>().destroyCard = false;
                    print("dealt new opponent side deck card 3");

                    if (xRayVision == false)
                    {
                        GameObject card3 = (GameObject)Instantiate(backCard, go3.transform.position, go3.transform.rotation);
                        card3.transform.parent = go3.transform;
                    }

                    twoCards--;
                    yield return new WaitForSeconds(waitTime);
                }
            }
            if (go4value == true)
            {
                if (twoCards == 0)
                {
                    yield break;
                }
                else if (twoCards > 0)
                {
                    int sideOpponentCard4 = Random.Range(0, sideOpponentCards.Count);
                    go4 = Instantiate(sideOpponentCards[sideOpponentCard4]) as GameObject;
                    go4.transform.position = dPos4.transform.position;
                    go4.name = "opponentHand4";
                    cardValue4 = go4.GetComponent<card_Value>().cardNumber;
                    cardValue8 = go4.GetComponent<card_Value>().cardNumber2;
                    cardTie4 = go4.GetComponent<card_Value>().tieBreaker;
                    cardDouble4 = go4.GetComponent<card_Value>().doubler;
                    sideOpponentCards.RemoveAt(sideOpponentCard4);
                    go4value = false;
                    go4.GetComponent<InstantiateOnObject>().destroyCard = false;
                    print("dealt new opponent side deck card 4");

                    if (xRayVision == false)
                    {
                        GameObject card4 = (GameObject)Instantiate(backCard, go4.transform.position, go4.transform.rotation);
                        card4.transform.parent = go4.transform;
                    }
                    twoCards--;
                }
            }
    print("Dealt new Opponent Side Cards");
    }
		
	/// <summary>
	/// Appends the whole deck to the pool. `DealOpponentSideCard` calls this only when the pool is
	/// empty, so there each deck entry appears once; on a pool that still holds cards, entries
	/// would be duplicated.
	/// </summary>
	public void ResetSideDeck ()
	{
		sideOpponentCards.AddRange (sideOpponentDeck);
	}
	
}
