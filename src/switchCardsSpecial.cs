/*
 * Toggle button that alternates between two card panels and hides a display panel on every click.
 * Start caches its button and the gameManager's deal_CardsV2 for the per-frame lock check.
 */
using UnityEngine;

[System.Serializable]
public class switchCardsSpecial : MonoBehaviour
{
	public	GameObject		displayCardPanel;
	public	GameObject		firstCardPanel;
	public	GameObject		secondCardPanel;
	public	bool			switcher;
	public	GameObject		gameManager;
	public	deal_CardsV2	script;
	public	GameObject		thisbutton;
	public	UIButton		btn;
	
	public void Start ()
	{
		thisbutton 								= gameObject;
		btn 									= gameObject.GetComponent<UIButton>();
		gameManager 							= GameObject.Find("gameManager");
		script 									= gameManager.GetComponent<deal_CardsV2>();
	}
	
	public void Update ()
	{
		// While lockplayer is set the button stays disabled, rechecked every frame.
		if (script.lockplayer)	btn.isEnabled = false;
		else if (!script.lockplayer)		btn.isEnabled = true;
	}
	
	public void OnClick ()
	{
		// displayCardPanel is hidden on both branches, so it stays hidden after the first click;
		// switcher false leads to secondCardPanel, true to firstCardPanel.
		if (!switcher)
		{
			displayCardPanel.SetActive 			(false);
			firstCardPanel.SetActive			(false);
			secondCardPanel.SetActive			(true);
			switcher							= true;
			print("firstCard is now active");
		}
		else if (switcher)
		{
			displayCardPanel.SetActive 			(false);
			firstCardPanel.SetActive			(true);
			secondCardPanel.SetActive			(false);
			switcher							= false;
			print("secondCard is now active");
		}
		else
			print("unable to determine true or false for FIRST/SECOND card");
	}
}
