using UnityEngine;

/// <summary>
/// Root object kept across scene loads. Its children are hidden on the menu scene and shown in
/// every other scene.
/// </summary>
public class permanentobjectmanager : MonoBehaviour {
	public virtual void Start () {
		DontDestroyOnLoad(gameObject);							//permanent objects remain regardless of level selection
																//we won't need those objects on the main menu, so we'll deactivate them
	}
	
	public virtual void OnLevelWasLoaded () {
		int i = 0;
		
		// The scene name must match exactly. Any other scene re-enables all children.
		if (Application.loadedLevelName == "menu") {
			
			for (i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.SetActive(false);
			}
		}
		else {
			for (i = 0; i < transform.childCount; i++) {
				transform.GetChild(i).gameObject.SetActive(true);
			}
		}
	}
}
