/*
 * Toggle button that swaps between a plus and a minus panel and follows the manager's lockplayer
 * flag. Start caches the button and the manager's deal_CardsV2, which Update reads every frame.
 */
using UnityEngine;

[System.Serializable]
public class switchCards : MonoBehaviour
{
	public	GameObject		minusCardPanel;
	public	GameObject		plusCardPanel;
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
		// Polled each frame, so the button follows lockplayer within one frame of any change.
		if (script.lockplayer)	btn.isEnabled = false;
		else if (!script.lockplayer)		btn.isEnabled = true;
	}
	
	public void OnClick ()
	{
		// Each click flips both panels and switcher: false shows minus and sets true, true shows
		// plus and sets false.
		if (!switcher)
		{
			plusCardPanel.SetActive 			(false);
			minusCardPanel.SetActive			(true);
			switcher							= true;
			print("minusCard is now active");
		}
		else if (switcher)
		{
			plusCardPanel.SetActive 			(true);
			minusCardPanel.SetActive			(false);
			switcher							= false;
			print("plusCard is now active");
		}
		else
			print("unable to determine true or false for PLUS/MINUS card");
	}
}
