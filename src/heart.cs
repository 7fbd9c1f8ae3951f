/*
 * Heart pickup that is pushed randomly in x and z when spawned and drawn toward the Player object
 * once close.
 */
using UnityEngine;

[System.Serializable]
public class heart : MonoBehaviour
{
  private GameObject target;
  public virtual void Start()
  {
    target = GameObject.Find("Player");
    rigidbody.AddForce(Random.Range(-600,600), 0, Random.Range(-600,600));
  }
  public virtual void Update()
  {
    Vector3 tempp = transform.position;
    // Height follows y = -z/10000 + 0.5, so z = 100 gives 0.49.
    tempp.y = -transform.position.z/10000+0.5f;
    transform.position = tempp;
    if(target != null)
    {
      float sqrMag = (target.transform.position - transform.position).sqrMagnitude;
      // Pull applies within 4 units (squared distance 16), scaled by frame time.
      if(sqrMag <= 16)
      {
        Vector3 dir = target.transform.position - transform.position;
        dir = dir.normalized;
        rigidbody.AddForce(dir * 3000 * Time.deltaTime);
      }
    }
  }
  public virtual void Main()
  {
  }
}
