using UnityEngine;

[System.Serializable]
public class levelScript : MonoBehaviour {
	/// <summary>
	/// Unity serializes this public field, so Inspector values override the zero default.
	/// </summary>
	public int currentLevel; //Stores the current level number.
}
