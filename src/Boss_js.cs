/*
 * Moves the object forward at a steady speed and, while its renderer is visible and a player is
 * assigned, fires a spread of three bullets every 1.5 seconds. Start picks up the object's own
 * Renderer, and Update relies on it: with no renderer the object destroys itself.
 */
using System;

[Serializable]
public class Boss_js : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject bulletPrefab;
	public UnityEngine.Renderer renderedMesh;
	public UnityEngine.Transform playerTransform;
	private float bulletTimer;
	
	public void Start()
	{
		// Any Renderer on this object replaces the inspector value, so renderedMesh is only kept
		// from the inspector when the object has none.
		if ( GetComponent<UnityEngine.Renderer>() )
		{
			renderedMesh = GetComponent<UnityEngine.Renderer>();
		}
	}
	
	public void Update()
	{
		if ( !renderedMesh )
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		else
		{
			// Moves 5 units per second along the object's own forward axis, whatever the frame
			// rate.
			transform.Translate(UnityEngine.Vector3.forward*5f*UnityEngine.Time.deltaTime);
			if ( playerTransform && renderedMesh.isVisible )
			{
				// bulletTimer starts at 0, so the first volley comes once game time passes 1.5 s;
				// after that each volley waits until more than 1.5 s have passed since the last.
				if ( !(UnityEngine.Time.time <= bulletTimer + 1.5f) )
				{
					UnityEngine.GameObject newBullet;
					UnityEngine.Vector3 targetSpot;
					newBullet = Instantiate(bulletPrefab, transform.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					newBullet.transform.LookAt(playerTransform);
					newBullet.tag = "Enemy";
					// The second and third bullets aim 10 units to either side of the player on
					// the world x axis, which makes a fan around the direct shot.
					newBullet = Instantiate(bulletPrefab, transform.position, UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					targetSpot = playerTransform.position;
					targetSpot.x -= 10;
					newBullet.transform.LookAt(targetSpot);
					newBullet.tag = "Enemy";
					newBullet = Instantiate(bulletPrefab,transform.position,UnityEngine.Quaternion.identity) as UnityEngine.GameObject;
					targetSpot = playerTransform.position;
					targetSpot.x += 10;
					newBullet.transform.LookAt(targetSpot);
					newBullet.tag = "Enemy";
					bulletTimer = UnityEngine.Time.time;
				}
			}
		}
	}
	
	public void Main()
	{}
}
