using UnityEngine;
using System.Collections;

/// <summary>
/// Picks player frames from velocity and reports facing changes to the weapon script.
/// </summary>
public class playeranimation : MonoBehaviour {
	
	public playerweapons weaponScript;
	
	public Texture idleLeft;						//animated textures for walking in all directions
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
	
	public Texture attackLeft;
	public Texture attackRight;
	public Texture attackUp;
	public Texture attackDown;
	
	private int direction;							//direction variable (used for attack and rest positions)
	private float counter;							//counter variable to increment between 4 frames
	private float frameRate;						//speed of frame change
	private bool attacking;							//attack state bool
	
	public playeranimation () {
		direction = 1;								//sets the direction to 1 as right as default position
		frameRate = 7.0f;							//set the animation frame rate
	}
	
	public virtual void Update () {							//update loop
		
		// The frame rate scales with speed. At 6 units per second the counter advances 7.2 frames
		// per second, and it freezes when the player stops.
		counter += Time.deltaTime * (rigidbody.velocity.magnitude * 1.2f);		//sets the framerate speed multiplied by the movement speed, so if we dash, the animation doesn't lag behind
		
			
		if (attacking == false) {			//if we're not in the middle of swinging
			// Facing changes only for movement along a single axis, so diagonals keep the previous
			// facing.
			if (rigidbody.velocity.x > .25) 	//moving right
				if (rigidbody.velocity.z == 0) {
					direction = 1;
					weaponScript.getDir(direction);
				}
			if (rigidbody.velocity.x < -.25)	//moving left
				if (rigidbody.velocity.z == 0){
					direction = 2;
					weaponScript.getDir(direction);
				}
			if (rigidbody.velocity.z > .25)		//moving up
				if (rigidbody.velocity.x == 0){
					direction = 3;
					weaponScript.getDir(direction);
				}
			if (rigidbody.velocity.z < -.25)	//moving down
				if (rigidbody.velocity.x == 0){
					direction = 4;
					weaponScript.getDir(direction);
				}
			
			// Handles a reversal while still moving diagonally, which the single-axis checks above
			// skip.
			if (direction == 1)					//if we're moving right
				if (rigidbody.velocity.x < -.25)	//and left direction is pressed
				{ 
					direction = 2;								//switch directions to left
					weaponScript.getDir(direction);	//tell the weapon script the direction of the player
				}
			if (direction == 2)					//left
				if (rigidbody.velocity.x > .25)
				{
					direction = 1;
					weaponScript.getDir(direction);
				}
			if (direction == 3)					//up
				if (rigidbody.velocity.z < -.25)
				{
					direction = 4;
					weaponScript.getDir(direction);
				}
			if (direction == 4)					//down
				if (rigidbody.velocity.z > .25)
				{
					direction = 3;
					weaponScript.getDir(direction);
				}
			
			// Walk frames are drawn only while velocity still matches the facing. Otherwise the
			// last texture stays.
			if (direction == 1)					//if the direction is right and the x is right
				if (rigidbody.velocity.x > .25) {					//and the player is still moving in that direction
					if (counter > 0 && counter < 1)					//animate through the 4 different frames using the right textures
						renderer.material.mainTexture = right1;
					if (counter > 1 && counter < 2)
						renderer.material.mainTexture = idleRight;
					if (counter > 2 && counter < 3)
						renderer.material.mainTexture = right2;
					if (counter > 3 && counter < 4)
						renderer.material.mainTexture = idleRight;
					if (counter > 4)
						counter = 0;
				}
			if (direction == 2)						//if the direction is left and the x is left
				if (rigidbody.velocity.x < -.25) {								//and the player is still moving in that direction
					if (counter > 0 && counter < 1)							//animate through the 4 different frames using the left textures
						renderer.material.mainTexture = left1;
					if (counter > 1 && counter < 2)
						renderer.material.mainTexture = idleLeft;
					if (counter > 2 && counter < 3)
						renderer.material.mainTexture = left2;
					if (counter > 3 && counter < 4)
						renderer.material.mainTexture = idleLeft;
					if (counter > 4)
						counter = 0;
				}
			if (direction == 3)						//if the direction is up and the z is up
				if (rigidbody.velocity.z > .25) {								//and the player is still moving in that direction
					if (counter > 0 && counter < 1)							//animate through the 4 different frames using the up textures
						renderer.material.mainTexture = up1;
					if (counter > 1 && counter < 2)
						renderer.material.mainTexture = idleUp;
					if (counter > 2 && counter < 3)
						renderer.material.mainTexture = up2;
					if (counter > 3 && counter < 4)
						renderer.material.mainTexture = idleUp;
					if (counter > 4)
						counter = 0;
				}
			if (direction == 4)						//if the direction is down and the z is down
				if (rigidbody.velocity.z < -.25) {								//and the player is still moving in that direction
					if (counter > 0 && counter < 1)							//animate through the 4 different frames using the down textures
						renderer.material.mainTexture = down1;
					if (counter > 1 && counter < 2)
						renderer.material.mainTexture = idleDown;
					if (counter > 2 && counter < 3)
						renderer.material.mainTexture = down2;
					if (counter > 3 && counter < 4)
						renderer.material.mainTexture = idleDown;
					if (counter > 4)
						counter = 0;
				}
			
			// Exact zero on both axes is required before the idle frame is shown.
			if (rigidbody.velocity.x == 0)						//if we aren't moving on the x axis
				if (rigidbody.velocity.z == 0) {				//and we aren't moving on the z axis
				
					if (direction == 1)								//and the direction is right
						renderer.material.mainTexture = idleRight;	//set the idle texture right
					if (direction == 2)								//left
						renderer.material.mainTexture = idleLeft;
					if (direction == 3)								//up
						renderer.material.mainTexture = idleUp;
					if (direction == 4)								//down
						renderer.material.mainTexture = idleDown;
				}
		}//attackingness
	}//virtual void close
	
	/// <summary>
	/// Run as a coroutine. The attacking flag stops Update from overwriting the attack texture for
	/// 0.25 seconds.
	/// </summary>
	public virtual IEnumerator strike () {						//attack swinging coroutine thing
		attacking = true;							//attack state is true
		
		if (direction == 1)							//set the animation appropriate to the direction
			renderer.material.mainTexture = attackRight;
		if (direction == 2)
			renderer.material.mainTexture = attackLeft;
		if (direction == 3)
			renderer.material.mainTexture = attackUp;
		if (direction == 4)
			renderer.material.mainTexture = attackDown;
		yield return new WaitForSeconds(.25f);		//pause the method for .25 seconds
		attacking = false;							//allow moving again
	}//virtual close
}
