/*
 * Shows a button that creates the challenger object, disables the button so it can't be pressed
 * again, and loads the scene named in loadLevel.
 */
using System;

[Serializable]
public class arcadeMode : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject challenger;
	public UnityEngine.GameObject button;
	public UIButton buttonScript;
	public string loadLevel = "Board";
	
	public void Start()
	{
		button = gameObject;
		// The UIButton is looked up by name on this same object during Start.
		buttonScript = (UIButton) button.GetComponent("UIButton");
	}
	
	public void OnClick()
	{
		UnityEngine.Object.Instantiate(challenger);
		buttonScript.isEnabled = false;
		UnityEngine.Application.LoadLevel(loadLevel);
	}
	
	public void Main()
	{}
}
