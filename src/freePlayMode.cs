/*
 * When clicked, destroys the first object tagged "permanentObjects" if there is one, then loads
 * loadLevel. Destroy is deferred until the end of the frame.
 */
using System;

[Serializable]
public class freePlayMode : UnityEngine.MonoBehaviour
{
	public string loadLevel = "Board";
	public UnityEngine.GameObject playerObject;
	
	public void OnClick()
	{
		if ( UnityEngine.GameObject.FindGameObjectWithTag("permanentObjects") != null )
		{
			playerObject = UnityEngine.GameObject.FindGameObjectWithTag("permanentObjects");
			UnityEngine.Object.Destroy(playerObject);
		}
		UnityEngine.Application.LoadLevel(loadLevel);
	}
	
	public void Start()
	{}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
