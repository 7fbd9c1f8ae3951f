/*
 * Passes a click on this object to OpponentCardPosition on the assigned gameManager's
 * deal_CardsV2, which is fetched once in Start.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class placeOpponentCards : MonoBehaviour {
public GameObject gameManager;
	public deal_CardsV2 script;

	
    // Use this for initialization
    public virtual void  Start () {
	    script = gameManager.GetComponent<deal_CardsV2>();
	}
    public virtual void OnClick () {
		script.OpponentCardPosition();
	}
    public virtual void Main () {
		
	}
}
