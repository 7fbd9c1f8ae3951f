/*
 * Sets the object's height from its depth once at start. It then either removes this component or
 * keeps matching the parent's height every frame.
 */
using UnityEngine;

[System.Serializable]
public class yposition : MonoBehaviour
{
	public bool staticPosition = true;
		
	public virtual void  Start()
	{
		// A z of 5000 gives y = 0.
		float ypos = -this.transform.position.z/10000 + 0.5f;
		this.transform.position = new Vector3(this.transform.position.x,ypos,this.transform.position.z);
		if (staticPosition == true)
		{
			Destroy(this);
		}
	}
	
	public virtual void  Update()
	{
		// This needs a parent transform; the object keeps only its own x and z.
		float ypos = this.transform.parent.position.y;
		this.transform.position = new Vector3(this.transform.position.x,ypos,this.transform.position.z); 
	}
	
	public virtual void  Main (){}
}
