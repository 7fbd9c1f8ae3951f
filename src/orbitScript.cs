/*
 * Spins the object about its local Z axis. Six degrees per second equals one turn per minute, so
 * the object makes rotationsPerMinute turns each minute.
 */
using UnityEngine;

[System.Serializable]
public class orbitScript : MonoBehaviour
{
	public float rotationsPerMinute = 10.0f;
	
	public virtual void Update () {
		 this.transform.Rotate(0,0,6.0f*rotationsPerMinute*Time.deltaTime);
    }
	
	public virtual void Main (){}
}
