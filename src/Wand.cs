/*
 * Each frame, sets the wand's height from its depth. On magicShot, it fires a copy of the magic
 * prefab from the wand's position.
 */
using UnityEngine;

[System.Serializable]
public class Wand : MonoBehaviour
{
	
	public float magicSpeed = 16f;
	public GameObject magic;
	
	public virtual void  Update()
	{
		// A z of 5000 gives y = -0.5 + 0.5 = 0, and a z of 0 gives 0.5.
		float ypos = -this.transform.position.z/10000 + 0.5f;
		this.transform.position = new Vector3(this.transform.position.x,ypos,this.transform.position.z); 
	}
	
	public virtual void  magicShot()
	{
		// The -90 X tilt lays the bullet's up axis flat, and the yaw follows the wand's local Z
		// angle plus 180.
		GameObject bullet = (GameObject)Instantiate(magic, new Vector3(this.transform.position.x, 0.5f, this.transform.position.z), Quaternion.Euler(-90, this.transform.localEulerAngles.z + 180, 0));
		// The negative speed sends the bullet along its down axis.
		bullet.rigidbody.velocity = bullet.transform.up * -magicSpeed;
	}
	
	public virtual void  Main (){}
}
