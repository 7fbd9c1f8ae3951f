/*
 * Makes a tab button. At start it finds the "StartWindow" object and its controller, and when
 * clicked it switches the window to the mode set by its flags.
 */
using System;

[Serializable]
public class startWindowTabs : UnityEngine.MonoBehaviour
{
	public bool arcadeTab;
	public bool freePlayTab;
	public UnityEngine.GameObject startWindow;
	public startWindowController startWindowControllerScript;
	
	public void OnClick()
	{
		// The flags are checked one after the other, so if both are set both switches run and free
		// play is shown last.
		if ( arcadeTab )
		{
			startWindowControllerScript.ArcadeMode();
			print("swtiching tabs to arcade mode");
		}
		
		if ( freePlayTab )
		{
			startWindowControllerScript.FreePlayMode();
			print("swtiching tabs to free play mode");
		}
	}
	
	public void Start()
	{
		startWindow = UnityEngine.GameObject.Find("StartWindow");
		startWindowControllerScript = (startWindowController) startWindow.GetComponent("startWindowController");
	}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
