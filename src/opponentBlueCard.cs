/*
 * Places a copy of this card on the opponent's side of the table when clicked. The next free slot
 * comes from how many entries remain in the game manager's OpponentCardOpen list: 9 left maps to
 * dPos1 and the name opponentOne, down to 1 left mapping to dPos9 and opponentNine. Each copy is
 * added to the manager's children list, and its card_Value cardNumber is added to opponentsHand.
 * Afterwards one entry leaves the list, or at the last slot the manager's NineCards coroutine
 * starts, so the list count drives which slot the next click fills.
 */
using UnityEngine;

[System.Serializable]
public class opponentBlueCard : MonoBehaviour
{
    public GameObject gameManager;
    public deal_CardsV2 script;
    public GameObject thiscard;
    public GameObject clone;
    /// <summary>
    /// Reads the component straight from the gameManager field with no lookup by name, so that
    /// field must be set on the object before Start runs, or GetComponent is called on null.
    /// </summary>
    public virtual void Start()
    {
        script = (deal_CardsV2)gameManager.GetComponent(typeof(deal_CardsV2));
    }

    public virtual void OnClick()
    {
        OpponentCardPosition();
    }

    /// <summary>
    /// At most one branch matches, since the count does not change until the removal at the end.
    /// Example: with 9 entries open, the copy lands at dPos1 as opponentOne, and a cardNumber of 4
    /// takes opponentsHand from 10 to 14; removal leaves 8, so the next click fills dPos2. With 0
    /// or more than 9 entries no copy is made; with 0 the else branch still starts NineCards.
    /// </summary>
    public virtual GameObject OpponentCardPosition()
    {
        if (script.OpponentCardOpen.Count == 9)
        {
            // The copy goes on the table under the slot's name and supplies the score.
            clone = (GameObject)Instantiate(thiscard, script.dPos1.transform.position, transform.rotation);
            clone.name = "opponentOne";
            script.children.Add(clone);
            // The copy must carry a card_Value component; if it lacks one, the cast yields null
            // and reading cardNumber throws before the score changes.
            int card1Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card1Value;
        }
        if (script.OpponentCardOpen.Count == 8)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos2.transform.position, transform.rotation);
            clone.name = "opponentTwo";
            script.children.Add(clone);
            int card2Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card2Value;
        }
        if (script.OpponentCardOpen.Count == 7)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos3.transform.position, transform.rotation);
            clone.name = "opponentThree";
            script.children.Add(clone);
            int card3Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card3Value;
        }
        if (script.OpponentCardOpen.Count == 6)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos4.transform.position, transform.rotation);
            clone.name = "opponentFour";
            script.children.Add(clone);
            int card4Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card4Value;
        }
        if (script.OpponentCardOpen.Count == 5)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos5.transform.position, transform.rotation);
            clone.name = "opponentFive";
            script.children.Add(clone);
            int card5Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card5Value;
        }
        if (script.OpponentCardOpen.Count == 4)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos6.transform.position, transform.rotation);
            clone.name = "opponentSix";
            script.children.Add(clone);
            int card6Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card6Value;
        }
        if (script.OpponentCardOpen.Count == 3)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos7.transform.position, transform.rotation);
            clone.name = "opponentSeven";
            script.children.Add(clone);
            int card7Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card7Value;
        }
        if (script.OpponentCardOpen.Count == 2)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos8.transform.position, transform.rotation);
            clone.name = "opponentEight";
            script.children.Add(clone);
            int card8Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card8Value;
        }
        if (script.OpponentCardOpen.Count == 1)
        {
            clone = (GameObject)Instantiate(thiscard, script.dPos9.transform.position, transform.rotation);
            clone.name = "opponentNine";
            script.children.Add(clone);
            int card9Value = ((card_Value)clone.GetComponent(typeof(card_Value))).cardNumber;
            script.opponentsHand = script.opponentsHand + card9Value;
        }
        // Takes the entry at index 1 out while two or more are left; at the last slot the
        // nine-card rule is checked instead, as the other card scripts do.
        if (script.OpponentCardOpen.Count > 1)
        {
            script.OpponentCardOpen.RemoveRange(1, 1);
            print("removed Opponent hand and card slot");
        }
        else
        {
            // The coroutine runs on this card's MonoBehaviour, so it stops if this object is
            // disabled or destroyed while it runs.
            StartCoroutine(script.NineCards());
        }
        // Returns the template card, not the placed copy; the copy stays reachable through clone
        // and the manager's children list.
        return thiscard;
    }

    public virtual void Main()
    {
    }
}
