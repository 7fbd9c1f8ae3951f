/*
 * Drives a door Animator from 2D trigger events with the Player-tagged collider. Entering fires
 * the openDoor trigger, every frame inside sets alreadyIn and stayOpen to true, and leaving sets
 * both to false.
 */
using UnityEngine;

[System.Serializable]
public class doorAnimation : MonoBehaviour {
	public Animator animator;
	// Use this for initialization
	public virtual void  Start (){
		// Looked up by type name string in Start; the trigger callbacks below use this reference.
		animator = (Animator)GetComponent ("Animator");
	}


	public virtual void  OnTriggerEnter2D (Collider2D other){
		if (other.collider2D.tag == "Player") {
			animator.SetTrigger ("openDoor");
			print ("player entered area of door");
		}
	}

	public virtual void  OnTriggerStay2D (Collider2D other){
		if (other.collider2D.tag == "Player") {
			animator.SetBool ("alreadyIn", true);
			animator.SetBool ("stayOpen", true);
			print ("player is staying in door area");
		}
	}

	public virtual void  OnTriggerExit2D (Collider2D other){
		if (other.collider2D.tag == "Player") {
			animator.SetBool ("stayOpen", false);
			animator.SetBool ("alreadyIn", false);
			print ("player exited area of door");
		}
	}

	public virtual void  Main (){}
}
