/*
 * Holds two coordinates set in the inspector, which Start does not use.
 */
using UnityEngine;

[System.Serializable]
public class mobilereposition : MonoBehaviour {
	public float xPosition;
	public float yPosition;

	// Use this for initialization
	public virtual void Start (){
	}
	
	
	public virtual void Main (){}
}
