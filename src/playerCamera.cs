/*
 * Drags the camera along behind the object named CM_02, letting it lag by at most deadZone on x
 * and, when followVertical is set, on y.
 */
using UnityEngine; 
using System;
using Debug=UnityEngine.Debug;

[System.Serializable]
public class playerCamera : MonoBehaviour {
	
	/// <summary>
	/// Looked up once in Start; if missing, Update does nothing.
	/// </summary>
	GameObject target;

	public float deadZone;
	public bool followVertical;
	public bool followHorizontal = true;

	public void Start () {
		target = GameObject.Find("CM_02");

	}
	
	
	
	public void Update () {
		if(target != null){

			if(followHorizontal){

				// With the target at x = 10 and deadZone 2, a camera at 13 is pulled to 12 and one
				// at 9 stays; deadZone 0 locks it to the target.
				if (!(this.transform.position.x < target.transform.position.x + deadZone))
				{
					this.transform.position = new Vector3(target.transform.position.x + deadZone, this.transform.position.y, this.transform.position.z);
				}
				
				if (!(this.transform.position.x > target.transform.position.x - deadZone))
				{
					this.transform.position = new Vector3(target.transform.position.x - deadZone, this.transform.position.y, this.transform.position.z);
				}

			}
			if(followVertical){

				if (!(this.transform.position.y < target.transform.position.y + deadZone))
				{
					this.transform.position = new Vector3(this.transform.position.x, target.transform.position.y + deadZone, this.transform.position.z);
				}
				
				if (!(this.transform.position.y > target.transform.position.y - deadZone))
				{
					this.transform.position = new Vector3(this.transform.position.x, target.transform.position.y - deadZone, this.transform.position.z);
				}

			}

		}
		
	}
	
}
