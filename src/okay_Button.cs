/*
 * A click tells the game manager's deal_CardsV2 component to reset the board. Start caches that
 * component, found on the object named gameManager, along with the side deck components of two
 * other named objects; only the manager is used on click.
 */
using UnityEngine;

[System.Serializable]
public class okay_Button : MonoBehaviour
{
    public GameObject thePlayerSideDeck;
    public playerSideDeck thePlayerSideDeckScript;
    public GameObject theGameManager;
    public deal_CardsV2 theGameManagerScript;
    public GameObject theopponentSideDeck;
    public opponentSideDeck opponentSideDeckScript;
    public bool round4;
    public bool round7;

    public okay_Button()
    {
        round4 = true;
        round7 = true;
    }

    public virtual void Start()
    {
        theGameManager = GameObject.Find("gameManager");
        theGameManagerScript = (deal_CardsV2)theGameManager.GetComponent(typeof(deal_CardsV2));
        thePlayerSideDeck = GameObject.Find("gamePlayerSideDeck");
        thePlayerSideDeckScript = (playerSideDeck)thePlayerSideDeck.GetComponent(typeof(playerSideDeck));
        theopponentSideDeck = GameObject.Find("gameOpponentSideDeck");
        opponentSideDeckScript = (opponentSideDeck)theopponentSideDeck.GetComponent(typeof(opponentSideDeck));
    }

    public virtual void OnClick()
    {
        ResetTheBoard();
    }

    /// <summary>
    /// Relies on Start having run first; until then theGameManagerScript holds only what the
    /// inspector assigned.
    /// </summary>
    public virtual void ResetTheBoard()
    {
        theGameManagerScript.ResetBoard();
    }

    public virtual void Main()
    {
    }
}
