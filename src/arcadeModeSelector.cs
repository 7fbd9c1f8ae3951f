/*
 * Applies balanced match settings to the gameManager's deal_CardsV2 as soon as it wakes, and keeps
 * its own object alive across scene loads. Unlike SetMatchType, it sets only the Balanced flags
 * and starts no game.
 */
using UnityEngine;

[System.Serializable]
public class arcadeModeSelector : MonoBehaviour
{
	public 	GameObject		gameManager;
	public	deal_CardsV2	script;
	
	public 	bool	match3;
	public	bool	match5;
	public	bool	match7;
	public	bool	match9;
	
	public 	bool	match3Balanced;
	public	bool	match5Balanced;
	public	bool	match7Balanced;
	public	bool	match9Balanced;
	
	public void Awake() 
    {
    	gameManager 								= GameObject.Find("gameManager");
		script 										= gameManager.GetComponent<deal_CardsV2>();
		DontDestroyOnLoad(gameObject); 
		
		// These checks are independent, so several true flags call several MatchN methods, in the
		// order 3, 5, 7, 9.
		if (match3Balanced)
		{
			script.match3Balanced					= true;
			script.Match3();
		}
		
		if (match5Balanced)
		{
			script.match5Balanced					= true;
			script.Match5();
		}
		
		if (match7Balanced)
		{
			script.match7Balanced					= true;
			script.Match7();
		}
		
		if (match9Balanced)
		{
			script.match9Balanced					= true;
			script.Match9();
		}
    }

    public void Start()
    {
    	
    }
    
    public void Update()
    {

    }

}
