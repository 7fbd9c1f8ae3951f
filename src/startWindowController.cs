/*
 * Switches between the arcade and free-play windows: each method turns one window on and the other
 * off.
 */
using System;

[Serializable]
public class startWindowController : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject arcadeModeWindow;
	public UnityEngine.GameObject freePlayWindow;
	
	public void Start()
	{}
	
	public void ArcadeMode()
	{
		arcadeModeWindow.SetActive(true);
		freePlayWindow.SetActive(false);
	}
	
	public void FreePlayMode()
	{
		arcadeModeWindow.SetActive(false);
		freePlayWindow.SetActive(true);
	}
	
	public void Main()
	{}
}
