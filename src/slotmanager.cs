/*
 * Shows this slot's GUI texture only when itemId is set and its PlayerPrefs count is nonzero.
 */
using UnityEngine;

public class slotmanager : MonoBehaviour {

	public string itemId;

	public void OnEnable ()
	{
		if(itemId.Length > 0)
		{
	    	float tempItemCount = PlayerPrefs.GetFloat(itemId);
			if(tempItemCount == 0)
				guiTexture.enabled = false;
			else
				guiTexture.enabled = true;
		}
		else
		{
			guiTexture.enabled = false;
		}
	}
}
