/*
 * Spawns specialEffect at this object's position and rotation as its child, then after two seconds
 * destroys the object, effect included, if destroyCard is set.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class InstantiateOnObject : MonoBehaviour
{
	public	GameObject	specialEffect;
	public	bool		destroyCard;
	
	public IEnumerator Start ()
	{
		GameObject	effect						= (GameObject)Instantiate(specialEffect,transform.position,transform.rotation);
		effect.transform.parent 				= transform;
		yield return new WaitForSeconds(2.0f);
		if (destroyCard)
			Destroy(gameObject);
	}
	
	public void Update ()
	{

	}
}
