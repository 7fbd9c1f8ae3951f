using UnityEngine;

[System.Serializable]
public class loader : MonoBehaviour {
	// Pretty simple, allows to load level from an item.
	public string loadLevel;

	/// <summary>
	/// Loads the named scene as soon as this object starts; the name must be in the build settings.
	/// </summary>
	public virtual void Start (){
		Application.LoadLevel(loadLevel);
	}

	
	public virtual void Main (){}
}
