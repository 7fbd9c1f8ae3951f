/*
 * Spins the object about its local up axis at speed degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class PlanetRotateScript : MonoBehaviour
{

	public	int		speed		= 1;

	public void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime * speed);
	}
}
