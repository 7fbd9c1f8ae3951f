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
    /// The checks below are not exclusive: a total of 20 or more with "playerNine" present starts
    /// CheckScores twice.
    /// </summary>
    public virtual IEnumerator SetToOpponentTurn()
    {
        // Both locks are set before any branch so the player cannot act while scoring or the
        // opponent's turn runs.
        theGameManagerScript.lockplayer = true;
        theGameManagerScript.lockplayerall = true;
        // Reaching exactly 20 ends the player's turn as a stand, so the opponent does not get a
        // move from here.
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
