/*
 * Holds two lists of GameObjects. The constructor creates playerCards empty, while playerDeckz
 * gets no value here.
 */
using System;
using System.Collections.Generic;

[Serializable]
public class playerDeck : UnityEngine.MonoBehaviour
{
	public List<UnityEngine.GameObject> playerDeckz;
	public List<UnityEngine.GameObject> playerCards;
	
	public playerDeck()
	{
		playerCards = new List<UnityEngine.GameObject>();
	}
	
	public void Start()
	{}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
