/*
 * Hides the reset text at start and reloads the "Main (JS)" scene when this object is clicked.
 */
using System;

[Serializable]
public class Restart_js : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIText resetText;
	
	public void Start()
	{
		resetText.enabled = false;
	}
	
	public void OnMouseDown()
	{
		// Loads the map
		UnityEngine.Application.LoadLevel("Main (JS)");
	}
	
	public void Main()
	{}
}
