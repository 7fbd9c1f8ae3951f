/*
 * Holds one opponent's deck lists, counters, coordinates and match flags as public fields with no
 * methods, for the Inspector to set and other components to read.
 */
using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class NPCdeck : MonoBehaviour
{
	
	public	List<GameObject>	sideOpponentDeckz;
	/// <summary>
	/// sideOpponentCards starts empty in code, while sideOpponentDeckz takes its contents from the
	/// serialized component.
	/// </summary>
	public	List<GameObject>	sideOpponentCards	= new List<GameObject>();
			
	public	int		rounds;
	public	int		percentFail;
	public 	bool	defeated;
	
	public	int		playerLocationX;
	public	int		playerLocationY;
	public	int		npcLocationX;
	public	int		npcLocationY;
	
	//booleans for the match storylines
	public	bool	NPCmatch3;
	public	bool	NPCmatch5;
	public	bool	NPCmatch7;
	public	bool	NPCmatch9;
	
	public	bool	NPCchallengerMode;
	public	int		NPCchallengerNumber;
	public	bool	NPCchallengerXRAY;
	
}
