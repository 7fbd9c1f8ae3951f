/*
 * Keeps the player's health in half-heart points from 0 to 6, saves it under "playerHealth" in
 * PlayerPrefs, and draws it on three heart textures through updateHearts, which every change
 * passes through. A hit lowers the material's red and green channels, and Update restores them
 * after 0.33 s; while red is below 1, further hits are ignored. At zero health, Update mutes the
 * audio and freezes the body with heavy drag, then runs prepDeath; the zero volume then serves as
 * a dying flag. OnLevelWasLoaded reads that same flag to undo both.
 */
using UnityEngine;
using System.Collections;

public class playerhealth : MonoBehaviour {

	public GUITexture heart1;
	public GUITexture heart2;
	public GUITexture heart3;
	
	public Texture whole;
	public Texture half;
	public Texture empty;
	public AudioClip hurtSound;
	public AudioClip heartSound;
	
	private int health;
	private float colorCounter=0;
	
	public void OnLevelWasLoaded ()
	{
		// Zero volume means the death path ran, so drag, health and volume are restored for the
		// new level.
		if(audio.volume == 0)
		{
			rigidbody.drag = 0;
			health = 6;
			updateHearts();
			audio.volume = 0.3f;
		}
		else
		{
			updateHearts();
		}
	}
	
	// Use this for initialization
	public void Start () {
		// A stored 0 counts as no save, so the game starts at 6.
		health = (int)PlayerPrefs.GetFloat("playerHealth");
		if(health == 0)
		{
			health = 6;
			PlayerPrefs.SetFloat("playerHealth",health);
		}
		updateHearts();
	}
	
	// Update is called once per frame
	public void Update () {
		if(renderer.material.color.r != 1)
		{
			colorCounter += Time.deltaTime;
			if(colorCounter > 0.33f)
			{
				Color tempcolor = renderer.material.color;
				tempcolor.r = 1;
				renderer.material.color = tempcolor;
				
				Color tempcolor2 = renderer.material.color;
				tempcolor2.g = 1;
				renderer.material.color = tempcolor2;
			}
		}
		if(health <= 0 && audio.volume != 0)
		{
			rigidbody.drag = 1000;
			audio.volume = 0;
			StartCoroutine(prepDeath());
		}
	}
	
	public void OnCollisionStay(Collision other) {
		if(other.collider.tag == "enemy")
		{
			// Red at 1 marks the end of the last hit's window, so standing against an enemy costs
			// one point per 0.33 s rather than one per physics step.
			if(renderer.material.color.r == 1)
			{
				health -= 1;
				audio.PlayOneShot(hurtSound);
			
				Color tempcolor = renderer.material.color;
				tempcolor.r = .6f;
				renderer.material.color = tempcolor;
			
				Color tempcolor2 = renderer.material.color;
				tempcolor2.g = .6f;
				renderer.material.color = tempcolor2;
			
				colorCounter = 0;
			
				updateHearts();
			}
		}
	}
	
	public void OnTriggerEnter(Collider other) {
		if(other.tag == "heart")
		{
			Destroy(other.gameObject);
			audio.PlayOneShot(heartSound);
			health += 2;
			updateHearts();
		}
	}
	
	public void  fullHealth(){
		health = 6;
		audio.PlayOneShot(heartSound);
		updateHearts();
	}
	
	public void  updateHearts(){
		if(health > 6)
			health = 6;
		
		// Each heart is two points: health 3, for example, shows whole, half, empty. Values below
		// 0 are not clamped but still show three empty hearts.
		if(health == 6)
		{
			heart1.guiTexture.texture = whole;
			heart2.guiTexture.texture = whole;
			heart3.guiTexture.texture = whole;			
		}
		if(health == 5)
		{
			heart1.guiTexture.texture = whole;
			heart2.guiTexture.texture = whole;
			heart3.guiTexture.texture = half;			
		}
		if(health == 4)
		{
			heart1.guiTexture.texture = whole;
			heart2.guiTexture.texture = whole;
			heart3.guiTexture.texture = empty;
		}
		if(health == 3)
		{
			heart1.guiTexture.texture = whole;
			heart2.guiTexture.texture = half;
			heart3.guiTexture.texture = empty;
		}
		if(health == 2)
		{
			heart1.guiTexture.texture = whole;
			heart2.guiTexture.texture = empty;
			heart3.guiTexture.texture = empty;
		}	
		if(health == 1)
		{
			heart1.guiTexture.texture = half;
			heart2.guiTexture.texture = empty;
			heart3.guiTexture.texture = empty;
		}		
		if(health <= 0)
		{
			heart1.guiTexture.texture = empty;
			heart2.guiTexture.texture = empty;
			heart3.guiTexture.texture = empty;
		}
		
		PlayerPrefs.SetFloat("playerHealth",health);
	}
	
	public IEnumerator prepDeath()
	{
		health = 6;
		GameObject findFader = GameObject.Find("fader");
		findFader.BroadcastMessage("setGameOver", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds(1.5f);
		updateHearts();
		transform.position = new Vector3(-2.5f,0.5f,3.5f);
	}
}
