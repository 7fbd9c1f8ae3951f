/*
 * Turns the object steadily about the world Y axis by one degree per second.
 */
using UnityEngine;

[System.Serializable]
public class RotateY : MonoBehaviour
{ 
	public virtual void  Start (){}
	
	public virtual void  Update()
	{
		// At 60 frames per second, each frame adds about 0.017 degrees.
		float angleY = this.transform.rotation.eulerAngles.y + 1 * Time.deltaTime;
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.y = angleY;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
	}
	
	public virtual void Main (){}
}
