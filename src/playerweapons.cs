/*
 * Runs the player's attack: pressing space starts strike coroutines here and on the animation and
 * control scripts. The "slotSet" PlayerPrefs value picks what strike does: 1 sword, 2 bow, 3 wand,
 * 4 potion, 5 nothing. Weapons are posed by useDir from the facing that getDir stores, shown for
 * 0.25 s, then hidden. The attacking flag blocks a new press until that delay ends.
 */
using UnityEngine;
using System.Collections;

public class playerweapons : MonoBehaviour {
	
	public playeranimation animScript;
	public playercontrols controlScript;
	public GameObject sword;
	public GameObject bow;
	public GameObject wand;
	
	public AudioClip swordSound;
	public AudioClip bowSound;
	public AudioClip magicSound;
	
	private bool attacking = false;
	private int direction = 0;
	private GameObject curWeapon;
	
	private bool touching = false;
	
	public void OnEnable ()
	{
		curWeapon = sword;
		// An unset slot (0) defaults to the sword, so strike has a branch to run.
		if(PlayerPrefs.GetFloat("slotSet") == 0)
		{
			PlayerPrefs.SetFloat("slotSet",1);
			curWeapon = sword;
		}
	}
	
	// Use this for initialization
	public void Start () {
		PlayerPrefs.SetFloat("sword",1);
		sword.SetActive(false);
	}
	
	// Update is called once per frame
	public void Update () {	
		if(!attacking && Input.GetKeyDown("space"))
		{
			StartCoroutine(animScript.strike());
			StartCoroutine(controlScript.strike());
			StartCoroutine(strike());
		}
	}
	
	/// <summary>
	/// Facing: 1 right, 2 left, 3 up, 4 down, matching the offsets in useDir.
	/// </summary>
	public void  getDir(int dir){
		direction = dir;
	}
	
	public IEnumerator strike()
	{
		attacking = true;
		if(PlayerPrefs.GetFloat("slotSet") == 1)
		{
			curWeapon = sword;
			useDir();
			
			sword.SetActive(true);
			// The sword turns its collider off after its first hit, so it is re-enabled on every
			// swing.
			sword.collider.enabled = true;
			audio.PlayOneShot(swordSound);
		}
		
		if(PlayerPrefs.GetFloat("slotSet") == 2)
		{
			curWeapon = bow;
			useDir();
			
			bow.SetActive(true);
			bow.SendMessage("resetBow", SendMessageOptions.DontRequireReceiver);
			audio.PlayOneShot(bowSound);
		}
		
		if(PlayerPrefs.GetFloat("slotSet") == 3)
		{
			curWeapon = wand;
			useDir();
			
			wand.SetActive(true);
			wand.SendMessage("magicShot", SendMessageOptions.DontRequireReceiver);
			audio.PlayOneShot(magicSound);
		}
		
		if(PlayerPrefs.GetFloat("slotSet") == 4)
		{
			if(PlayerPrefs.GetFloat("potion") > 0)
			{
				PlayerPrefs.SetFloat("potion",PlayerPrefs.GetFloat("potion") - 1);				
				BroadcastMessage("fullHealth", SendMessageOptions.DontRequireReceiver);
			}
			// This is checked after the decrement, so the selected-item icon is cleared as soon as
			// the last potion is drunk, or when there were none.
			if(PlayerPrefs.GetFloat("potion") == 0)
			{
				GameObject tempSelect = GameObject.Find("GUI/itemselected");
				tempSelect.guiTexture.texture = null;
			}
		}
		
		if(PlayerPrefs.GetFloat("slotSet") == 5)
		{
			//do nothing
		}
		yield return new WaitForSeconds(.25f);
		attacking = false;
		// For slots 4 and 5, curWeapon keeps the weapon from the last strike, or the sword, so
		// that object is the one hidden.
		curWeapon.SetActive(false);
	}
	
	public void  useDir(){
		// With direction still 0, no branch matches and the weapon keeps its previous pose.
		if(direction == 1)
		{
			curWeapon.transform.localPosition = new Vector3(-1.375f,-0.312f, transform.position.z);
			curWeapon.transform.localRotation = Quaternion.Euler(0,0,270);
		}
		if(direction == 2)
		{
			curWeapon.transform.localPosition = new Vector3(1.375f,-0.313f,transform.position.z);
			curWeapon.transform.localRotation = Quaternion.Euler(0,0,90);
		}
		if(direction == 3)
		{
			curWeapon.transform.localPosition = new Vector3(-0.4375f,0.625f,transform.position.z);
			curWeapon.transform.localRotation = Quaternion.Euler(0,0,180);
		}
		if(direction == 4)
		{
			curWeapon.transform.localPosition = new Vector3(0.500f,-1.375f,transform.position.z);
			curWeapon.transform.localRotation = Quaternion.Euler(0,0,0);
		}
	}
}
