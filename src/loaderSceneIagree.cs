/*
 * When clicked, loads the scene in loadLevel, which is "StartMenu" unless changed in the
 * inspector.
 */
using System;

[Serializable]
public class loaderSceneIagree : UnityEngine.MonoBehaviour
{
	public string loadLevel = "StartMenu";
	
	public void OnClick()
	{
		UnityEngine.Application.LoadLevel(loadLevel);
	}
	
	public void Start()
	{}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
