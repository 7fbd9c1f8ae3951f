/*
 * When clicked, starts the PlayerCardPosition coroutine of the deal_CardsV2 on the assigned
 * gameManager object.
 */
using System;
using UnityEngine;

[Serializable]
public class placePlayerCards : MonoBehaviour
{
	public GameObject gameManager;

	public deal_CardsV2 script;

	public virtual void Start()
	{
		script = (deal_CardsV2)gameManager.GetComponent(typeof(deal_CardsV2));
	}

	public virtual void OnClick()
	{
		StartCoroutine_Auto(script.PlayerCardPosition());
	}
}
