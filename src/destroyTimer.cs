using UnityEngine;
using System.Collections;

[System.Serializable]
public class destroyTimer : MonoBehaviour
{

	//have a float or int ready, to change the timing of this in the inspector
	public	int	Seconds								= 5;
	
	//the executed coroutine will destroy this gameobject in seconds (timing set manually in inspector)
	public void Update ()
	{
		// A new coroutine starts every frame. The first one removes the object Seconds after the
		// first frame.
		StartCoroutine(Destroy());
	}
	
	//just destroys the gameobject after the set time in the inspector
	public IEnumerator Destroy ()
	{
		yield return new WaitForSeconds(Seconds);
		Destroy(gameObject);
	}
}
