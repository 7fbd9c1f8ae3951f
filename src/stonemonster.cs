/*
 * Drives an enemy that waits motionless until a player or weapon touches it. Half a second later
 * it becomes a physics body pushed toward the object named "Player". While alive it picks walk
 * textures from its velocity, flashes red when takeDamage is called and is knocked away by weapon
 * triggers. On death it spawns a heart or gem plus an explosion. The tint and its timed reset
 * share colorCounter, and a green channel below 1 is what marks an active flash.
 */
using UnityEngine;
using System.Collections;

public class stonemonster : MonoBehaviour {
	
	public Texture right1;
	public Texture right2;
	public Texture idleRight;
	
	public Texture left1;
	public Texture left2;
	public Texture idleLeft;
	
	public Texture up1;
	public Texture up2;
	public Texture idleUp;
	
	public Texture down1;
	public Texture down2;
	public Texture idleDown;
	
	public int health = 4;
	public float speed = 3;
	public AudioClip hurtSound;
	
	public GameObject heart;
	public GameObject gem;
	public GameObject explosion;
	
	private float counter = 0;
	private float colorCounter = 0;
	
	private int direction = 4;
	private bool isAlive = false;
	
	private GameObject target;
	

	// Use this for initialization
	public void Start () {
	
		target = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	public void Update () {
		var transformFix = transform.position;
		// Height follows depth: at z = 20, y = -20/10000 + 0.5 = 0.498, so objects farther along z
		// sit slightly lower.
		transformFix.y = -transform.position.z/10000 + .5f;
		transform.position = transformFix;
		
		if(isAlive == true)
		{
			// At 6 per second, each of the four walk phases lasts about 1/6 s, and the cycle of
			// step, idle, step, idle wraps once counter passes 4.
			counter += Time.deltaTime*6;
			
			if(target != null)
			{
				Vector3 moveDirection = target.transform.position - transform.position;
				moveDirection = moveDirection.normalized;
				// Scaling by deltaTime keeps the pull independent of frame rate; with speed 3 the
				// per-frame force is 600 times deltaTime.
				rigidbody.AddForce(moveDirection * speed * 200 * Time.deltaTime);
			}
			
			if(rigidbody.velocity.x > .5f)
			{
				direction = 1;
				if(counter > 0 && counter < 1 && renderer.material.mainTexture != right1)
					renderer.material.mainTexture = right1;
				if(counter > 1 && counter < 2 && renderer.material.mainTexture != idleRight)
					renderer.material.mainTexture = idleRight;
				if(counter > 2 && counter < 3 && renderer.material.mainTexture != right2)
					renderer.material.mainTexture = right2;
				if(counter > 3 && counter < 4 && renderer.material.mainTexture != idleRight)
					renderer.material.mainTexture = idleRight;
				if(counter > 4)
					counter = 0;
			}
			if(rigidbody.velocity.x < -.5f)
			{
				direction = 2;
				if(counter > 0 && counter < 1 && renderer.material.mainTexture != left1)
					renderer.material.mainTexture = left1;
				if(counter > 1 && counter < 2 && renderer.material.mainTexture != idleLeft)
					renderer.material.mainTexture = idleLeft;
				if(counter > 2 && counter < 3 && renderer.material.mainTexture != left2)
					renderer.material.mainTexture = left2;
				if(counter > 3 && counter < 4 && renderer.material.mainTexture != idleLeft)
					renderer.material.mainTexture = idleLeft;
				if(counter > 4)
					counter = 0;
			}
			// The z checks run after the x checks, so diagonal movement shows the up or down
			// frames; direction keeps the last axis for the idle pose.
			if(rigidbody.velocity.z > .5f)
			{
				direction = 3;
				if(counter > 0 && counter < 1 && renderer.material.mainTexture != up1)
					renderer.material.mainTexture = up1;
				if(counter > 1 && counter < 2 && renderer.material.mainTexture != idleUp)
					renderer.material.mainTexture = idleUp;
				if(counter > 2 && counter < 3 && renderer.material.mainTexture != up2)
					renderer.material.mainTexture = up2;
				if(counter > 3 && counter < 4 && renderer.material.mainTexture != idleUp)
					renderer.material.mainTexture = idleUp;
				if(counter > 4)
					counter = 0;
			}
			if(rigidbody.velocity.z < -.5f)
			{
				direction = 4;
				if(counter > 0 && counter < 1 && renderer.material.mainTexture != down1)
					renderer.material.mainTexture = down1;
				if(counter > 1 && counter < 2 && renderer.material.mainTexture != idleDown)
					renderer.material.mainTexture = idleDown;
				if(counter > 2 && counter < 3 && renderer.material.mainTexture != down2)
					renderer.material.mainTexture = down2;
				if(counter > 3 && counter < 4 && renderer.material.mainTexture != idleDown)
					renderer.material.mainTexture = idleDown;
				if(counter > 4)
					counter = 0;
			}
			// Only an exactly zero velocity selects the idle texture; slow drift below 0.5 leaves
			// the last walk frame in place.
			if(rigidbody.velocity == new Vector3(0,0,0))
			{
				if(direction == 1)
					renderer.material.mainTexture = idleRight;
				if(direction == 2)
					renderer.material.mainTexture = idleLeft;
				if(direction == 3)
					renderer.material.mainTexture = idleUp;
				if(direction == 4)
					renderer.material.mainTexture = idleDown;
			}
		}
		
		// Green below 1 means takeDamage tinted the sprite; after 0.25 s all three channels return
		// to 1.
		if(renderer.material.color.g != 1)
		{
			colorCounter += Time.deltaTime;
			if(colorCounter > .25f)
			{
				Color tempcolor = renderer.material.color;
				tempcolor.r = 1;
				renderer.material.color = tempcolor;
			
				Color tempcolor2 = renderer.material.color;
				tempcolor2.g = 1;
				renderer.material.color = tempcolor2;
			
				Color tempcolor3 = renderer.material.color;
				tempcolor3.b = 1;
				renderer.material.color = tempcolor3;
			}
		}
	}
	

	/// <summary>
	/// Does nothing while dormant, so sleeping monsters cannot be killed before they wake.
	/// </summary>
	public void takeDamage(int damage){
		if(isAlive == true)
		{
			audio.PlayOneShot(hurtSound);
			
			Color tempcolor = renderer.material.color;
			tempcolor.r = 1;
			renderer.material.color = tempcolor;
			
			Color tempcolor2 = renderer.material.color;
			tempcolor2.g = .5f;
			renderer.material.color = tempcolor2;
			
			Color tempcolor3 = renderer.material.color;
			tempcolor3.b = .5f;
			renderer.material.color = tempcolor3;
			
			colorCounter = 0;	
		
			health -= damage;
			if(health <= 0)
			{
				// The int overload excludes 4, giving 1, 2 or 3, so a heart drops one time in
				// three and a gem otherwise.
				var findRand = Random.Range(1,4);
				if(findRand == 2)
					Instantiate(heart, transform.position,Quaternion.Euler(-90,180,0));
				else
					Instantiate(gem, transform.position,Quaternion.Euler(-90,180,0));
				Instantiate(explosion, transform.position,Quaternion.Euler(-90,180,0));
				Destroy(gameObject);
			}
			// Destroy takes effect at the end of the frame, so this still runs after a kill.
			rigidbody.velocity = new Vector3(0,0,0);
		}
	}

	public IEnumerator OnCollisionEnter(Collision other) {
		// && binds tighter than ||, so either tag wakes the monster only while it is still
		// dormant.
		if(other.collider.tag == "Player" && !isAlive || other.collider.tag == "weapon" && !isAlive)
		{
			renderer.material.mainTexture = idleDown;
			yield return new WaitForSeconds(.5f);
			rigidbody.isKinematic = false;
			isAlive = true;
		}
	}
	
	public IEnumerator OnTriggerEnter(Collider other) {
		if(isAlive == true && other.tag == "weapon")
		{
			// A weapon more than 0.25 units to one side pushes the monster away along that axis at
			// speed 12; within 0.25 that axis gets no push.
			if(other.transform.position.x < transform.position.x - .25f)
			{
				var tempvelocity = rigidbody.velocity;
				tempvelocity.x = 12;
				rigidbody.velocity = tempvelocity;
			}
			if(other.transform.position.x > transform.position.x + .25f)
			{
				var tempvelocity2 = rigidbody.velocity;
				tempvelocity2.x = -12;
				rigidbody.velocity = tempvelocity2;
			}
			if(other.transform.position.z < transform.position.z - .25f)
			{
				var tempvelocity3 = rigidbody.velocity;
				tempvelocity3.z = 12;
				rigidbody.velocity = tempvelocity3;
			}
			if(other.transform.position.z > transform.position.z + .25f)
			{
				var tempvelocity4 = rigidbody.velocity;
				tempvelocity4.z = -12;
				rigidbody.velocity = tempvelocity4;
			}
		}
		// A weapon trigger also wakes a dormant monster, with the same half-second delay as a
		// collision.
		if(!isAlive && other.tag == "weapon")
		{
			renderer.material.mainTexture = idleDown;
			yield return new WaitForSeconds(.5f);
			rigidbody.isKinematic = false;
			isAlive = true;
		}
	}
}
