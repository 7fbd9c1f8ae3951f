using UnityEngine;

/// <summary>
/// Attached behaviour with no logic yet.
/// </summary>
public class showmobile : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	}
}
