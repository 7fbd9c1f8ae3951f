/*
 * On a 2D collision with the Player-tagged object, broadcasts FastFadeOut to the object named
 * faderBlackScreen, waits 0.25 seconds, moves the player to teleportX and teleportY with z
 * unchanged, and then loads sceneName.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class doorManager : MonoBehaviour {
	public string sceneName;
	public float teleportX;
	public float teleportY;
	public virtual IEnumerator  OnCollisionEnter2D ( Collision2D other  ){
		if (other.collider.tag == "Player") {
			GameObject fader = GameObject.Find ("faderBlackScreen");
			fader.BroadcastMessage ("FastFadeOut", SendMessageOptions.DontRequireReceiver);
			yield return new WaitForSeconds(0.25f);
			// Position is a struct copy, so each axis is changed on a local copy and written back.
			Vector3 tempV00 = other.transform.position;
			tempV00.x = teleportX;
			other.transform.position = tempV00;
			Vector3 tempV01 = other.transform.position;
			tempV01.y = teleportY;
			other.transform.position = tempV01;
			Application.LoadLevel (sceneName);
		}
	}

	public virtual void  Main (){}
}
