/*
 * Component with empty Start and Update, adding no per-frame work.
 */
using UnityEngine;

[System.Serializable]
public class NPCsaveData : MonoBehaviour
{
	public void Start () {

	}
	
	public void Update () {

	}
}
