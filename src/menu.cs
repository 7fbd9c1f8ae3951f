using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour {
	// Main menu.
	private Texture blankGfx;

	public virtual void OnGUI (){
		// Two stacked buttons fill the middle third horizontally, each a fifth of the screen tall,
		// at 2/5 and 3/5 down.
		if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 5 * 2, Screen.width / 3, Screen.height / 5), blankGfx, string.Empty)){
			Application.LoadLevel("playerhouse");
		}// Start game

		if (GUI.Button(new Rect(Screen.width / 3, Screen.height / 5 * 3, Screen.width / 3, Screen.height / 5), blankGfx, string.Empty)){
			// Reset the story, makes it hardcore if you wish given there is no save/load as of now.
			PlayerPrefs.DeleteAll();
			Application.LoadLevel("playerhouse");
		}
	}

	
	public virtual void Main (){}
}
