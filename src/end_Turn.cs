using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class end_Turn : MonoBehaviour
{
    public GameObject theGameManager;
    public deal_CardsV2 theGameManagerScript;

    public virtual void Start()
    {
        theGameManager = GameObject.Find("gameManager");
        theGameManagerScript = (deal_CardsV2)theGameManager.GetComponent(typeof(deal_CardsV2));
    }

    public virtual void OnClick()
    {
        StartCoroutine_Auto(SetToOpponentTurn());
    }

    /// <summary>
    /// Over 20 only the scores are checked. Otherwise the turn passes on, or with "playerNine"
    /// present the scores are checked; at exactly 20 that second check follows the first.
    /// </summary>
    public virtual IEnumerator SetToOpponentTurn()
    {
        // Both locks are set before any branch so the player cannot act while scoring or the
        // opponent's turn runs.
        theGameManagerScript.lockplayer = true;
        theGameManagerScript.lockplayerall = true;
        // Reaching exactly 20 ends the player's turn as a stand; the opponent still plays on
        // below until it stands or busts, unless this check settled the round.
        if (theGameManagerScript.playersHand == 20)
        {
            theGameManagerScript.playerStand = true;
            StartCoroutine_Auto(theGameManagerScript.CheckScores());
            print("end turn button setting player to stand because their score is 20");
        }
        if (theGameManagerScript.playersHand > 20)
        {
            theGameManagerScript.playerStand = true;
            StartCoroutine_Auto(theGameManagerScript.CheckScores());
            print("end turn button stopping the game to check scores");
            yield break;
        }
        // A ninth player card means the row is full, so scores are checked instead of passing the
        // turn.
        if (GameObject.Find("playerNine") != null)
        {
            theGameManagerScript.playerStand = true;
            StartCoroutine_Auto(theGameManagerScript.CheckScores());
            print("end turn button stopping the game to check scores because it found nine player cards");
        }
        else
        {
            StartCoroutine_Auto(theGameManagerScript.OpponentTurn());
            print("end turn button going to opponent's turn");
        }
        yield return null;
    }

    public virtual void Main()
    {
    }
}
