/*
 * Closes the arcade window and turns the start button back on; both references must be set in the
 * inspector.
 */
using System;

[Serializable]
public class closeArcadeWindow : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject startButton;
	public UIButton startButtonScript;
	public UnityEngine.GameObject arcadeWindow;
	
	public void OnClick()
	{
		arcadeWindow.SetActive(false);
		startButtonScript.isEnabled = true;
	}
	
	public void Start()
	{}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
