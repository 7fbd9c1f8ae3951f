/*
 * Keeps the sword's height tied to its depth. On touching an enemy, it sends takeDamage with
 * weaponDamage, then disables its collider so each swing hits once.
 */
using UnityEngine;

public class sword : MonoBehaviour {
	
	public int weaponDamage = 1;

	// Update is called once per frame
	public void Update () {	
		var transformFix = transform.position;
		transformFix.y = -transform.position.z/10000 + .5f;
		transform.position = transformFix;
	}
	
	public void OnTriggerEnter(Collider other) {
     	if(other.tag == "enemy")
		{
			collider.enabled = false;
			other.BroadcastMessage("takeDamage", weaponDamage, SendMessageOptions.DontRequireReceiver);
		}
    }
}
