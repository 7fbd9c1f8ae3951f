using UnityEngine;

[System.Serializable]
public class disableButton : MonoBehaviour {
	// Use this for initialization
	public virtual void  Start (){
		UIButton button = (UIButton)gameObject.GetComponent (typeof(UIButton));
		button.isEnabled = false;
	}
	// Update is called once per frame
	public virtual void  Update (){}

	public virtual void  Main (){}
}
