using UnityEngine;

/// <summary>
/// Wandering townsperson driven by physics velocity. It picks a random move state on a timer and
/// chooses its walk frames from the sign of its velocity.
/// </summary>
public class npcbehavior : MonoBehaviour {
	public bool canMove;							//public variable to determine whether this npc should move or not. Most will move randomly.
	
	public Texture idleLeft;						//animated texture for walking in each direction
	public Texture idleRight;
	public Texture idleUp;
	public Texture idleDown;
	public Texture left1;
	public Texture left2;
	public Texture right1;
	public Texture right2;
	public Texture up1;
	public Texture up2;
	public Texture down1;
	public Texture down2;
	
	public float speed;								//speed variable to determine movement speed
	private float counter;							//variable for animation
	private int randDir;								//random direction
	private float randTime;							//random time
	private int direction;							//variable that determines the direction in which he is walking
	
	private bool beingPushed;						//state for the npc being bumped into by the player
	private bool isTalking;						//state for either the player or npc talking that determines behavior
	
	private GameObject target;						//player object to find in the hierarchy

	
	/// <summary>
	/// These are only defaults. Values saved on the component in the Inspector replace them.
	/// </summary>
	public npcbehavior () {
		canMove = true;								//sets bool initially to true to allow the npc to move around on default
		speed = 3.0f;								//sets the initial walking speed to 3
	}
	
	public virtual void Start () {
		target = GameObject.Find("Player");			//finds the player object at start
		// Drag is set once here. After that, a moving npc has its drag reset in Update each frame
		// it is not pushed or talking.
		if (canMove == false)						//on game start, if canMove is false higher the drag of the npc to stop any movement
			rigidbody.drag = 150;					//very high drag value, to keep in place strongly
		else											//otherwise keep it at 0
			rigidbody.drag = 0;						//this is so npcs moving around don't get dragged and won't slow down by the drag values being high
		
	}
	
	public virtual void Update () {
		// Height follows depth so that lower-screen objects sit higher for draw order. Example: z
		// = 20 gives y = -20/10000 + 0.5 = 0.498, and z = -20 gives 0.502.
		float depth = -transform.position.z / 10000 + 0.5f;
		transform.position  = new Vector3 (transform.position.x, depth, transform.position.z);

		// At 6 per second, the four frames take about two thirds of a second. The counter is
		// wrapped only inside a moving branch, so it keeps growing while the npc stands still.
		counter += Time.deltaTime * 6;				//increments the counter by the speed set in the animate/render part and bound to 4 frames
		randTime -= Time.deltaTime;					//decrements the random timer to allow for the npc to change direction and stop moving around in a certain amount of time
		
		
		// The 0.5 threshold ignores small drift. Diagonal velocity can enter two branches in one
		// frame, and the later branch's texture wins.
		if (rigidbody.velocity.x > 0.5) {			//if the npc is moving in a right direction, (this variable is set by the physics below)
			direction = 1;							//set the direction to right
			
			// The comparisons are strict, so a counter landing exactly on 1, 2 or 3 changes no
			// texture that frame.
			if (counter > 0 && counter < 1)
				renderer.material.mainTexture = right1;
			if (counter > 1 && counter < 2)
				renderer.material.mainTexture = idleRight;
			if (counter > 2 && counter < 3)
				renderer.material.mainTexture = right2;
			if (counter > 3 && counter < 4)
				renderer.material.mainTexture = idleRight;
			if (counter > 4)
				counter = 0;
			//set things to right
		} //right of x
		if (rigidbody.velocity.x < -0.5) {
			direction = 2;
			
			if (counter > 0 && counter < 1)
				renderer.material.mainTexture = left1;
			if (counter > 1 && counter < 2)
				renderer.material.mainTexture = idleLeft;
			if (counter > 2 && counter < 3)
				renderer.material.mainTexture = left2;
			if (counter > 3 && counter < 4)
				renderer.material.mainTexture = idleLeft;
			if (counter > 4)
				counter = 0;
			//set things to left
		} //left of x
		if (rigidbody.velocity.z > 0.5) {
			direction = 3;
			
			if (counter > 0 && counter < 1)
				renderer.material.mainTexture = up1;
			if (counter > 1 && counter < 2)
				renderer.material.mainTexture = idleUp;
			if (counter > 2 && counter < 3)
				renderer.material.mainTexture = up2;
			if (counter > 3 && counter < 4)
				renderer.material.mainTexture = idleUp;
			if (counter > 4)
				counter = 0;
			//set things to up
		} //up of x
		if (rigidbody.velocity.z < -0.5) {
			direction = 4;
			
			if (counter > 0 && counter < 1)
				renderer.material.mainTexture = down1;
			if (counter > 1 && counter < 2)
				renderer.material.mainTexture = idleDown;
			if (counter > 2 && counter < 3)
				renderer.material.mainTexture = down2;
			if (counter > 3 && counter < 4)
				renderer.material.mainTexture = idleDown;
			if (counter > 4)
				counter = 0;
			//set things to down
		} //down of x
		
		// This is an exact zero test. Any leftover velocity keeps the last walking frame on
		// screen.
		if (rigidbody.velocity == new Vector3(0, 0, 0)) {		//if the npc is at rest
			if (direction == 1)									//if the direction was right
				renderer.material.mainTexture = idleRight;		//set the idle texture direction right
			if (direction == 2)									//if the direction was left
				renderer.material.mainTexture = idleLeft;		//set the idle texture left...    and so forth with up and down.
			if (direction == 3)
				renderer.material.mainTexture = idleUp;
			if (direction == 4)
				renderer.material.mainTexture = idleDown;
		}
		
		
		if (canMove == true) {								//if the npc is set to be able to move
			if (isTalking == false) {						//and no one is talking
					//random number property. If the timer runs out, generate a new random number and time to move
				if (randTime < 0) {							//if the random movement timer hits 0
					// A float range, so intervals run anywhere from 0 to 3.5 seconds.
					randTime = Random.Range(0f, 3.5f);		//chose a random time between those values
					// The int overload excludes the upper bound, giving 1 to 8. Only 1 to 4 move,
					// so about half the intervals are spent standing.
					randDir = Random.Range(1, 9);			//and chose a number between 1 and 8 to determine the movement state
				}
				else  {										//if the timer is not less than 0
					// While the timer runs, velocity is cleared every frame and then reapplied
					// below. Physics pushes therefore never carry over between frames.
					rigidbody.velocity = new Vector3(0, 0, 0);	//stop the npc before the movement state is applied below
				}
			}
		
			
			

			// Drag is cleared only here. A bump sets it to 100 in the else branch, and it stays
			// high until both states end.
			if (beingPushed == false && isTalking == false) {	//if the npc is NOT being pushed by the player and NOT talking
				rigidbody.drag = 0;								//set the drag to 0 so he can move (this is here to allow the npc to stop if he was beging pushed by the player
				
				if (randTime > 0) {								//if there is still time in the movement clock
					if (randDir == 1)							//if the random number is that of the first movement state
						rigidbody.velocity = new Vector3(-speed, 0, 0);		//give him velocity in left direction at his speed
					if (randDir == 2)							//if the random number in the second movement state
						rigidbody.velocity = new Vector3(speed, 0, 0);		//give him right velocity at his speed
					if (randDir == 3)							//if the random number is the third movement state
						rigidbody.velocity = new Vector3(0, 0, speed);		//give him velocity in up direction at his speed
					if (randDir == 4)							//last movement state
						rigidbody.velocity = new Vector3(0, 0, -speed);		//give him down velocity at his speed
					
					if (randDir >= 5 && randDir <= 8)							//if the random number is within the last 4 numbers
						rigidbody.velocity = new Vector3(0, 0, 0);					//stop the npc from moving at all
				}
			}
			else {												//if he gets pushed by the player, set the drag to a high value for auqward yet appealing
				// High drag brings a bumped npc to a quick halt instead of sliding away.
				rigidbody.drag = 100;							//stopping when he is bumped.
			}
		}
		
		// Stationary npcs only turn in place. The int range gives whole-second waits of 1 to 3 and
		// a facing of 1 to 4.
		if (canMove == false && isTalking == false) {		//if npc is not allowed to move and not talking
			if (randTime < 0) {							//if there is no time in the direction randomizer
				randTime = Random.Range(1,4);			//reset the random time between 1 and 4.
				direction = Random.Range(1,5);			//and set a random direction to look in
			}
		}
	}
	
	
	public virtual void OnCollisionEnter (Collision other) {									//when the npc hits something
		// Touching the player forces state 5 (stand still) for 2 seconds.
		if (other.collider.tag == "Player") {												//if it's the player
			beingPushed = true;																//set the status as being pushed
			randTime = 2;					//reset the random time to 2
			randDir = 5;					//set the random direction randomizer to 5 (to stop)
		}
		// Matches only the exact instantiated clone name.
		if (other.collider.name == "arrow(Clone)") {
			Destroy(other.gameObject);
		}

		
	}
	public virtual void OnCollisionExit (Collision other) {												//when the collision stops
		// Any collision ending clears the pushed state, even one with an object other than the
		// player.
		beingPushed = false;					//set the pushed state back to false
	}
	
	/// <summary>
	/// Reached through SendMessage with 1 or 0. Any other value leaves the state unchanged.
	/// </summary>
	public virtual void talking(int state) {											//function to allow the player's interactions to check if the NPC is talking or not
		if (state == 1) {						//if the state given is one
			isTalking = true;			//the npc should be talking
		}
		if (state == 0) {						//if the state given is 0
			isTalking = false;			//the npc should not be talking
		}
	}
	
	/// <summary>
	/// Turns the npc to face the player along the axis with the larger offset. Example: xr = 3 and
	/// zr = 1 gives direction 1. Offsets within 0.5 keep the current facing.
	/// </summary>
	public virtual void findPlayerDirection () {											//function to determine the player's direction relative to this object
		float xr = target.transform.position.x - transform.position.x;		//determines the position right or left from the player based on x axis
		float zr = target.transform.position.z - transform.position.z;		//determines the position up or down from player based on the z axis
		
		if (xr < -0.5 && xr * xr > zr * zr)				//if the player is more than 0.5 to the left and further off on x than on z
			direction = 2;									//set the direction to the left of the player
		if (xr > 0.5 && xr * xr > zr * zr)				//if the player is more than 0.5 to the right and further off on x than on z
			direction = 1;									//set the direction to the right of the player
		if (zr < -0.5 && zr * zr > xr * xr)				//if the player is more than 0.5 below and further off on z than on x
			direction = 4;									//set the direction to the down of the player
		if (zr > 0.5 && zr * zr > xr * xr)				//if the player is more than 0.5 above and further off on z than on x
			direction = 3; //set to up
	}
}
