/*
 * Loads the scene named in loadLevel as soon as this starts.
 */
using UnityEngine; 
using System;
using Debug=UnityEngine.Debug;

[System.Serializable]
public class loaderScene : MonoBehaviour {
	
	public string loadLevel;
	
	public void Start () {
		
		Application.LoadLevel(loadLevel);
		
	}
}
