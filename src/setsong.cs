/*
 * Tells the persistent music manager at startup which song this scene plays, by broadcasting
 * songNumber.
 */
using UnityEngine;

public class setsong : MonoBehaviour {
	
	public int songNumber = 1;
	
	// Use this for initialization
	public void Start () {
		GameObject findMusic = GameObject.Find("permanentobjects/musicmanager");
		findMusic.BroadcastMessage("setsong", songNumber, SendMessageOptions.DontRequireReceiver);
	}
}
