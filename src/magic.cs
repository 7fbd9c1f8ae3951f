using UnityEngine;

[System.Serializable]
public class magic : MonoBehaviour {
	// Simple and on weapons for this level.
	public int weaponDamage;
	private float lifeCounter;

	public magic (){
		weaponDamage = 1;
	}

	public virtual void Update (){
		// Height follows depth: at z 0 y is 0.5, at z 1000 it is 0.4.
		var newPosition = transform.position;
		newPosition.y = -transform.position.z / 10000 + 0.5f;
		// Keeps horizontally, regardless of location going towards or away from the camera.
		// Only association to where it is facing.
		transform.position = newPosition;
		lifeCounter += Time.deltaTime;
		// Destroys itself after more than 3 seconds of life.
		if (lifeCounter > 3){
			Object.Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter (Collider other){
		// Damage goes only to colliders tagged "enemy"; they need a takeDamage receiver, otherwise
		// nothing happens.
		if (other.tag == "enemy"){
			// This is to insure that only enemies can take damage from this
			other.BroadcastMessage("takeDamage", weaponDamage,  SendMessageOptions.DontRequireReceiver);
		}
	}


	public virtual void Main (){}
}
