using UnityEngine;
using System.Collections;

/// <summary>
/// Keyboard movement for the player, blocked while talking, attacking or with the inventory open.
/// </summary>
public class playercontrols : MonoBehaviour {

	public float speed;					//movement speed
	
	public GUITexture innerJoy;			//the inner square part of the joystick
	public GUITexture outerJoy;			//the outer frame part of the joystick
	
	private Vector3 moveDirection;		//movement direction variable
	
	private float normalized;			//the fix for releasing the physical diagonal joystick directional movement, called normalized
	
	private bool attacking;				//determines wether or not we are attacking
	
	private bool invEnabled;			//bool state of the inventory being open
	private GameObject inv;				//inventory object
	private bool canInventory;			//determines wether or not the player can open the inventory, it is disabled if dialogue is triggered
	
	private bool isTalking;				//determines wether or not the player is talking
	private float distBoost;
	private bool touching;
	
	public playercontrols () {
		speed = 6;						//default movement speed
		normalized = 1;					//normalized starts at 1
		canInventory = true;
	}
	
	public virtual void Start () {
		// Example: speed 6 gives 6 / 0.05 = 120.
		distBoost = speed / 0.05f;
		inv = GameObject.Find("GUI/inventory");
		// Find cannot see inactive objects, so the inventory must start active and is hidden here.
		inv.SetActive(false);
	}
	
	public virtual void Update () {						//update
		// The same depth-to-height rule the npcs use.
		float depth = -transform.position.z / 10000 + 0.5f;
		transform.position  = new Vector3 (transform.position.x, depth, transform.position.z);

		if (isTalking == false) {						//if we aren't talking to anyone...
			if (invEnabled == false) {					//if the inventory manager isn't on...
				if(attacking == false) {				//if we aren't in the middle of slasing our sword, we should move using the keypresses for a/d/w/s and the arrow keys.
					if (Input.GetKey("a") || Input.GetKey("d") || Input.GetKey("left") || Input.GetKey("right")) {
						// When both keys on an axis are held, right or down wins because it is
						// assigned later.
						if (Input.GetKey("a") || Input.GetKey("left") == true)
							moveDirection.x = -speed;
						if (Input.GetKey("d") || Input.GetKey("right") == true)
							moveDirection.x = speed;
					}
					else
						moveDirection.x = 0;
					
					if (Input.GetKey("w") || Input.GetKey("s") || Input.GetKey("up") || Input.GetKey("down")) {
						if (Input.GetKey("w") || Input.GetKey("up") == true)
							moveDirection.z = speed;
						if (Input.GetKey("s") || Input.GetKey("down") == true)
							moveDirection.z = -speed;
					}
					else
						moveDirection.z = 0;
					
					// Uses last frame's velocity. 0.7071 is about 1/√2, so diagonal speed stays
					// near 6 instead of about 8.5.
					if (rigidbody.velocity.x != 0 && rigidbody.velocity.z != 0)
						normalized = .7071063f;
					else
						normalized = 1;
					rigidbody.velocity = moveDirection * normalized;
					}
				else
					rigidbody.velocity = new Vector3(0,0,0);	//if we are attacking don't allow movement
			}
			
			// The E key also starts npc dialogue, so canInventory is cleared near npcs to stop
			// both actions firing.
			if (Input.GetKeyDown("e") && canInventory == true) {//if we interact with the E key, open the inventory method
				inventoryCheck();
			}
		}
		else
			rigidbody.velocity = new Vector3(0,0,0);		//if we are talking oto the NPC, don't allow movemtn
	}
	
	public virtual IEnumerator strike () {								//swing/stab sword method
		attacking = true;									//set bool value so the character can't move
		yield return new WaitForSeconds(.25f);				//waitfor the animation to sheathe the sword
		attacking = false;									//once waited, allow the character to move normally.
	}
	
	public virtual void inventoryCheck () {								//invntory method
		if (inv.activeInHierarchy == false) {						//if inventory is not currently active
			inv.SetActive(true);							//enable it
			invEnabled = true;
			rigidbody.velocity = new Vector3(0,0,0);
		}
		else {												//otherwise
			inv.SetActive(false);							//disable the inventory
			invEnabled = false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) {
		if (other.tag == "npc")
			if (inv.activeInHierarchy == false)
				canInventory = false;
	}
	
	public virtual void OnTriggerExit (Collider other) {
		// Leaving any trigger restores inventory access.
		canInventory = true;
	}
	
	public virtual IEnumerator inventoryFix () {
		yield return new WaitForSeconds(.25f);
		canInventory = true;
	}
	
	/// <summary>
	/// Reached through SendMessage with 1 or 0. Any other value leaves the state unchanged.
	/// </summary>
	public virtual void talking (int state) {							//talking method forceing the player to stop and no longer press E on the npcs
		if (state == 1)													//state is passed in to stop or perform method
			isTalking = true;
		
		if (state == 0)
			isTalking = false;
	}
}
