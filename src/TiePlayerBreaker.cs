/*
 * Component with empty Start and Update, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class TiePlayerBreaker : MonoBehaviour
{
	
	public void Start () {
		
	}
	
	public void Update () {}
}
