/*
 * Unity components for a top-down game: an arrow projectile, a bow that fires it, bat and blob
 * enemies, an animated blacksmith and a camera that follows the player. Most scripts set y from z
 * on every frame (y = 0.5 - z/10000, so z = 100 gives y = 0.49) and animate by cycling textures
 * off a counter that grows with Time.deltaTime. Arrows deal damage by broadcasting takeDamage to
 * enemy-tagged colliders, which bat and blob implement. A bow fires once and waits until resetBow
 * is called before it fires again.
 */
using UnityEngine;

[System.Serializable]

//arrow script
public class Arrow : MonoBehaviour
{
	//textures
	public Texture arrow1;
	public Texture arrow2;
	public Texture arrow3;

	//variables
	public int weaponDamage = 1;
	/// <summary>
	/// Seconds since the arrow spawned; the arrow is destroyed once this passes 10.
	/// </summary>
	private float lifeCounter = 0;
	/// <summary>
	/// Drives the hit animation at 24 steps per second; it only advances while hit is true.
	/// </summary>
	private float counter = 0;
	private bool hit = false;

	public virtual void Update()
	{
		//normalize position
		float posY = -1f * this.transform.position.z/10000 +0.5f;
		Vector3 tempPos = this.transform.position;
		tempPos.y = posY;
		this.transform.position = tempPos;

		lifeCounter = lifeCounter + (Time.deltaTime);

		//destroy self after some time
		if(lifeCounter > 10)
			Destroy(gameObject);

		//hit animation
		if(hit == true)
		{
			//update arrow textures
			counter = counter + (Time.deltaTime * 24);

			// Frame sequence after a hit is arrow1, arrow2, arrow3, arrow2, arrow1, arrow2,
			// arrow3, each lasting 1/24 s. A counter landing exactly on a whole number matches no
			// range and leaves the texture unchanged for that frame.
			if(counter > 0 && counter < 1)
			{
				if(renderer.material.mainTexture != arrow1)
					renderer.material.mainTexture = arrow1;
			}

			if(counter > 1 && counter < 2)
			{
				if(renderer.material.mainTexture != arrow2)
					renderer.material.mainTexture = arrow2;
			}

			if(counter > 2 && counter < 3)
			{
				if(renderer.material.mainTexture != arrow3)
					renderer.material.mainTexture = arrow3;
			}

			if(counter > 3 && counter < 4)
			{
				if(renderer.material.mainTexture != arrow2)
					renderer.material.mainTexture = arrow2;
			}

			if(counter > 4 && counter < 5)
			{
				if(renderer.material.mainTexture != arrow1)
					renderer.material.mainTexture = arrow1;
			}

			if(counter > 5 && counter < 6)
			{
				if(renderer.material.mainTexture != arrow2)
					renderer.material.mainTexture = arrow2;
			}

			if(counter > 6 && counter < 7)
			{
				if(renderer.material.mainTexture != arrow3)
					renderer.material.mainTexture = arrow3;
			}

			// The animation ends on arrow2 and clears hit in the same frame the texture is
			// switched.
			if(counter > 7)
			{
				if(renderer.material.mainTexture != arrow2)
				{
					renderer.material.mainTexture = arrow2;
					hit = false;
				}
			}
		}
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		// Hitting anything other than the player or a weapon makes the arrow stick: it stops,
		// becomes kinematic, is parented to the struck object so it moves with it, and turns into
		// a trigger.
		if(other.collider.tag != "Player" && other.collider.tag != "weapon")
		{
			// Velocity is cleared only while the body is still simulated, before it is switched to
			// kinematic.
			if(rigidbody.isKinematic == false)
				rigidbody.velocity = new Vector3(0, 0, 0);
			rigidbody.isKinematic = true;
			transform.parent = other.transform;
			collider.isTrigger = true;
		}

		// The hit animation starts on any collision, including with the player or a weapon.
		hit = true;

		// Damage reaches every takeDamage receiver on the enemy's object and its children;
		// DontRequireReceiver avoids an error when none exists.
		if(other.collider.tag == "enemy")
			other.collider.BroadcastMessage("takeDamage", weaponDamage, SendMessageOptions.DontRequireReceiver);

		// Disabling the collider limits each arrow to a single collision and a single damage
		// event.
		collider.enabled = false;
	}
}

[System.Serializable]

/*
		bat script
-used by bat enemy type
*/
public class bat : MonoBehaviour
{
	//textures
	public Texture bat1;
	public Texture bat2;

	//variables
	public int health = 2;
	/// <summary>
	/// Absolute x and z gaps to the player, recomputed every frame.
	/// </summary>
	private float distance;
	private float zdistance;
	private GameObject target;
	/// <summary>
	/// Grows at 8 per second; from 0 to 1 shows bat1, from 1 to 2 shows bat2, and it wraps above 2,
	/// so one wing cycle takes 0.25 s.
	/// </summary>
	private float counter = 0;
	/// <summary>
	/// Time since the last hit tint; reset by takeDamage.
	/// </summary>
	private float colorCounter = 0;
	public GameObject heart;
	public GameObject gem;
	public AudioClip hurtSound;
	public GameObject explosion;

	public virtual void Start()
	{
		//find our target
		target = GameObject.Find("Player");
	}

	public virtual void Update()
	{
		//normalize position
		float posY = -1f * this.transform.position.z/10000 +0.5f;
		Vector3 tempPos = this.transform.position;
		tempPos.y = posY;
		this.transform.position = tempPos;

		//checks distance from our target
		counter = counter + (Time.deltaTime * 8);
		distance = target.transform.position.x - this.transform.position.x;
		zdistance = target.transform.position.z - this.transform.position.z;
		
		// Sign flips turn the gaps into absolute values.
		if(distance < 0)
			distance = distance * -1;
		if(zdistance < 0)
			zdistance = zdistance * -1;

		//home in on the target when it is within 14 units
		if(distance < 14 && zdistance < 14)
		{
			//update bat look
			if(counter > 0)
			{
				if(renderer.material.mainTexture != bat1)
					renderer.material.mainTexture = bat1;
			}

			// When counter is above 1, both checks run in the same frame and bat2 wins.
			if(counter > 1)
			{
				if(renderer.material.mainTexture != bat2)
					renderer.material.mainTexture = bat2;
			}

			if(counter > 2)
				counter = 0;

			//move toward target
			if(target != null)
			{
				Vector3 dir = target.transform.position - this.transform.position;
				dir = dir.normalized;
				// The force is scaled by deltaTime, giving about 800 units of force per second
				// along the unit direction to the player.
				rigidbody.AddForce(dir * (800 * Time.deltaTime));
			}
		}
		
		//reverts back to original color
		if(renderer.material.color.g != 1)
		{
			colorCounter = colorCounter + Time.deltaTime;

			if(colorCounter > .125f)
			{
				Color tempColor = renderer.material.color;
				tempColor.r = 1;
				renderer.material.color = tempColor;
				
				tempColor = renderer.material.color;
				tempColor.g = 1;
				renderer.material.color = tempColor;

				tempColor = renderer.material.color;
				tempColor.b = 1;
				renderer.material.color = tempColor;
			}
		}
	}

	public virtual void takeDamage(int damage)
	{
		// Plays the sound and tints the sprite red (r 1, g 0, b 0), then restarts the tint timer.
		audio.PlayOneShot(hurtSound);

		//show it has been hit
		Color tempColor = renderer.material.color;
		tempColor.r = 1;
		renderer.material.color = tempColor;

		tempColor = renderer.material.color;
		tempColor.g = 0;
		renderer.material.color = tempColor;

		tempColor = renderer.material.color;
		tempColor.b = 0;
		renderer.material.color = tempColor;
		colorCounter = 0;

		//reduce health, instantiate loot, and die
		health = health - damage;

		if(health <= 0)
		{
			// The integer overload excludes the upper bound, so the roll is 1, 2 or 3: a heart
			// drops one time in three and a gem otherwise.
			int randLoot = Random.Range(1,4);

			if(randLoot == 2)
				Instantiate(this.heart, transform.position, Quaternion.Euler(-90, 180, 0));
			else
				Instantiate(this.gem, transform.position, Quaternion.Euler(-90, 180, 0));

			Instantiate(this.explosion, transform.position, Quaternion.Euler(-90, 180, 0));
			// Destroy takes effect at the end of the frame, so the velocity reset below still runs
			// on the live body.
			Destroy(gameObject);
		}

		rigidbody.velocity = new Vector3(0, 0, 0);
	}

	public virtual void OnCollisionEnter(Collision other)
	{
		//bounces away from whatever it collided with
		if(other.transform.position.x < this.transform.position.x - .25f)
		{
			float tempval = 8;
			Vector3 tempVel = this.rigidbody.velocity;
			tempVel.x = tempval;
			rigidbody.velocity = tempVel;
		}
		if(other.transform.position.x > this.transform.position.x + .25f)
		{
			float tempval = -8;
			Vector3 tempVel = this.rigidbody.velocity;
			tempVel.x = tempval;
			rigidbody.velocity = tempVel;
		}
		if(other.transform.position.z < this.transform.position.z - .25f)
		{
			float tempval = 8;
			Vector3 tempVel = this.rigidbody.velocity;
			tempVel.z = tempval;
			rigidbody.velocity = tempVel;
		}
		if(other.transform.position.z > this.transform.position.z + .25f)
		{
			float tempval = -8;
			Vector3 tempVel = this.rigidbody.velocity;
			tempVel.z = tempval;
			rigidbody.velocity = tempVel;
		}
	}

	/// <summary>
	/// Same push-away rule as a collision, but weapon triggers set a stronger speed of 12 on each
	/// axis.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		//if hit by player weapon, gets pushed back a lot
		if(other.tag == "weapon")
		{
			if(other.transform.position.x < this.transform.position.x - .25f)
			{
				float tempval = 12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.x = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.x > this.transform.position.x + .25f)
			{
				float tempval = -12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.x = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.z < this.transform.position.z - .25f)
			{
				float tempval = 12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.z = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.z > this.transform.position.z + .25f)
			{
				float tempval = -12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.z = tempval;
				rigidbody.velocity = tempVel;
			}
		}
	}
}


[System.Serializable]

/*
		blacksmith script
-used by NPC blacksmith
*/
public class blacksmith : MonoBehaviour
{
	//textures
	public Texture blacksmith1;
	public Texture blacksmith2;

	//variables
	private float counter = 0;

	public virtual void Update()
	{
		//update blacksmith's looks
		counter = counter + (Time.deltaTime * 2);

		if(counter > 0 && counter < 1)
		{
			if(renderer.material.mainTexture != blacksmith1)
				renderer.material.mainTexture = blacksmith1;
		}

		if(counter > 1 && counter < 2)
		{
			if(renderer.material.mainTexture != blacksmith2)
				renderer.material.mainTexture = blacksmith2;
		}

		if(counter > 2)
			counter = 0;
	}
}

[System.Serializable]

/*
		blob script
-used by blob enemy type
*/
public class blob : MonoBehaviour
{
	//textures
	public Texture blob1;
	public Texture blob2;
	public Texture blob3;

	//variables
	public int health = 2;
	public float speed = 3f;
	/// <summary>
	/// Grows at 8 per second across three frames of 0.125 s each, wrapping above 3.
	/// </summary>
	private float counter = 0;
	private int randDir;
	/// <summary>
	/// Countdown in seconds for the current wander move. It starts at 0, so the first Update
	/// already picks a move.
	/// </summary>
	private float randTime;
	private float colorCounter = 0;
	public AudioClip hurtSound;
	/// <summary>
	/// Seconds since the last hit. Movement is frozen until this exceeds 0.125, and it only grows
	/// while frozen.
	/// </summary>
	private float hurtCounter = 0;
	public GameObject heart;
	public GameObject gem;
	public GameObject explosion;

	public virtual void Update()
	{
		//normalize position
		float posY = -1f * this.transform.position.z/10000 +0.5f;
		Vector3 tempPos = this.transform.position;
		tempPos.y = posY;
		this.transform.position = tempPos;

		//update animation
		counter = counter + (Time.deltaTime * 8);
		randTime = randTime - Time.deltaTime;

		if(counter > 0 && counter < 1)
		{
			if(renderer.material.mainTexture != blob1)
				renderer.material.mainTexture = blob1;
		}

		if(counter > 1 && counter < 2)
		{
			if(renderer.material.mainTexture != blob2)
				renderer.material.mainTexture = blob2;
		}

		if(counter > 2 && counter < 3)
		{
			if(renderer.material.mainTexture != blob3)
				renderer.material.mainTexture = blob3;
		}

		if(counter > 3)
			counter = 0;

		//change random direction
		if(randTime < 0)
		{
			// The float overload gives a duration from 0 up to 3.5 s. The integer overload gives a
			// direction from 1 to 7, where 5 to 7 mean stand still, so the blob idles 3 times in
			// 7.
			randTime = Random.Range(0, 3.5f);
			randDir = Random.Range(1, 8);
		}

		//moves in random direction for random time
		if(hurtCounter > .125f)
		{
			if(randTime > 0)
			{
				if(randDir == 1)
					rigidbody.velocity = new Vector3(-speed, 0, 0);
				if(randDir == 2)
					rigidbody.velocity = new Vector3(speed, 0, 0);
				if(randDir == 3)
					rigidbody.velocity = new Vector3(0, 0, speed);
				if(randDir == 4)
					rigidbody.velocity = new Vector3(0, 0, -speed);
				if(randDir >= 5 && randDir <= 7)
					rigidbody.velocity = new Vector3(0, 0, 0);
			}
		}

		else
			hurtCounter = hurtCounter + Time.deltaTime;

		//reverts back to normal color
		if(renderer.material.color.r != 1)
		{
			colorCounter = colorCounter + Time.deltaTime;

			if(colorCounter > .25f)
			{
				Color tempColor = renderer.material.color;
				tempColor.r = 1;
				renderer.material.color = tempColor;
				
				tempColor = renderer.material.color;
				tempColor.b = 1;
				renderer.material.color = tempColor;
			}
		}
	}

	public virtual void takeDamage(int damage)
	{
		//stop, change color, and make a sound
		audio.PlayOneShot(hurtSound);

		Color tempColor = renderer.material.color;
		tempColor.r = 0.5f;
		renderer.material.color = tempColor;
		
		tempColor = renderer.material.color;
		tempColor.b = 0.5f;
		renderer.material.color = tempColor;

		colorCounter = 0;
		health = health - damage;

		// Loot odds match the bat: the roll is 1 to 3, giving a heart for 2 and a gem otherwise.
		if(health <= 0)
		{
			//drop loot and die
			int randLoot = Random.Range(1,4);

			if(randLoot == 2)
				Instantiate(this.heart, transform.position, Quaternion.Euler(-90, 180, 0));
			else
				Instantiate(this.gem, transform.position, Quaternion.Euler(-90, 180, 0));

			Instantiate(this.explosion, transform.position, Quaternion.Euler(-90, 180, 0));
			Destroy(gameObject);
		}

		rigidbody.velocity = new Vector3(0, 0, 0);
		// Restarting hurtCounter suspends wandering for 0.125 s.
		hurtCounter = 0;
	}

	/// <summary>
	/// Weapon triggers push the blob at speed 12 away from the weapon on each axis beyond the 0.25
	/// band.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		//collision with player's weapon, gets pushed back a lot
		if(other.tag == "weapon")
		{
			if(other.transform.position.x < this.transform.position.x - .25f)
			{
				float tempval = 12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.x = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.x > this.transform.position.x + .25f)
			{
				float tempval = -12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.x = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.z < this.transform.position.z - .25f)
			{
				float tempval = 12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.z = tempval;
				rigidbody.velocity = tempVel;
			}
			if(other.transform.position.z > this.transform.position.z + .25f)
			{
				float tempval = -12;
				Vector3 tempVel = this.rigidbody.velocity;
				tempVel.z = tempval;
				rigidbody.velocity = tempVel;
			}
		}
	}
}

[System.Serializable]

/*
		bow script
-used by bow NPC's
*/
public class bow : MonoBehaviour
{
	//textures
	public Texture bow1;
	public Texture bow2;

	//variables
	public GameObject arrow;
	public float arrowSpeed = 16f;
	private float counter = 0;
	/// <summary>
	/// Integer degrees of spread; Random.Range(-2, 2) with ints returns -2 to 1.
	/// </summary>
	private float randAngle;

	public virtual void Update()
	{
		//normalize position
		float posY = -1f * this.transform.position.z/10000 +0.5f;
		Vector3 tempPos = this.transform.position;
		tempPos.y = posY;
		this.transform.position = tempPos;

		//every so often the bow produces an arrow in the forward direction
		counter = counter + Time.deltaTime;

		// The texture check makes the bow fire only once per reset. The first frame 0.125 s after
		// resetBow swaps in bow2 and spawns an arrow; later frames see bow2 and skip.
		if(counter > .125f)
		{
			if(renderer.material.mainTexture != bow2)
			{
				renderer.material.mainTexture = bow2;
				randAngle = Random.Range(-2, 2);
				// The arrow spawns at fixed height 0.5, rotated about y by the bow's local z angle
				// plus 180 plus the spread.
				GameObject fireArrow = (GameObject) Instantiate(this.arrow, new Vector3(transform.position.x, 0.5f, transform.position.z), Quaternion.Euler(-90, transform.localEulerAngles.z + 180 + randAngle, 0));
				// The arrow travels along its own negative up axis at arrowSpeed.
				fireArrow.rigidbody.velocity = fireArrow.transform.up * -arrowSpeed;
			}
		}
	}

	/// <summary>
	/// Rewinds the firing delay and shows bow1, which re-arms the texture check in Update.
	/// </summary>
	public virtual void resetBow()
	{
		//set counter back to 0 to shoot another arrow
		counter = 0; renderer.material.mainTexture = bow1;
	}
}

[System.Serializable]

/*
		camerafollow script
-used by maincamera
-allows maincamera to follow Player, deadzone allows it to move away from its center without moving
*/
public class camerafollow : MonoBehaviour
{
	/// <summary>
	/// Half-width of the band around the player inside which the camera stays still.
	/// </summary>
	public float deadZone;
	public bool followVertical = false;
	public bool followHorizontal = true;
	private GameObject target;

	public virtual void Start()
	{
		//target Player
		target = GameObject.Find("permanentobjects/Player");
	}

	public virtual void Update()
	{
		//keep within deadZone of Player
		if(target != null)
		{
			if(followHorizontal == true)
			{
				// Clamps the camera to the band edge; with deadZone 2 and the player at x 10, a
				// camera at x 13 is moved to 12, while one at 11 stays put.
				if(this.transform.position.x >= target.transform.position.x + deadZone)
				{
					Vector3 tempPosition = this.transform.position;
					tempPosition.x = target.transform.position.x + deadZone;
					this.transform.position = tempPosition;
				}

				if(this.transform.position.x <= target.transform.position.x - deadZone)
				{
					Vector3 tempPosition = this.transform.position;
					tempPosition.x = target.transform.position.x - deadZone;
					this.transform.position = tempPosition;
				}
			}
			
			// Vertical following clamps z the same way and is off unless followVertical is set.
			if(followVertical == true)
			{
				if(this.transform.position.z >= target.transform.position.z + deadZone)
				{
					Vector3 tempPosition = this.transform.position;
					tempPosition.z = target.transform.position.z + deadZone;
					this.transform.position = tempPosition;
				}

				if(this.transform.position.z <= target.transform.position.z - deadZone)
				{
					Vector3 tempPosition = this.transform.position;
					tempPosition.z = target.transform.position.z - deadZone;
					this.transform.position = tempPosition;
				}
			}
		}
	}
}
