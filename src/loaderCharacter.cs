/*
 * Looks up the object named characterName and sets its permanentObjectsManager.loadObject flag.
 */
using System;

[Serializable]
public class loaderCharacter : UnityEngine.MonoBehaviour
{
	public string characterName;
	public UnityEngine.GameObject character;
	public permanentObjectsManager loaderScript;
	
	public void Start()
	{
		character = UnityEngine.GameObject.Find(characterName);
		loaderScript = (permanentObjectsManager) character.GetComponent(typeof(permanentObjectsManager));
		
		// Taken together, the two checks always leave loadObject true: a true value is cleared and
		// then set again.
		if ( loaderScript.loadObject )
		{
			loaderScript.loadObject = false;
		}
		
		if ( loaderScript.loadObject == false )
		{
			loaderScript.loadObject = true;
		}
	}
	
	public void Update()
	{}
	
	public void Main()
	{}
}
