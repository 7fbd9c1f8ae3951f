/*
 * On collision with a Player-tagged object, this starts the fader's quick fade, moves that object
 * to teleportX and teleportZ, then loads sceneName.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class doormanager : MonoBehaviour
{
  public string sceneName;
  public float teleportX;
  public float teleportZ;
  public virtual IEnumerator OnCollisionEnter(Collision other)
  {
    if(other.collider.tag == "Player")
    {
    GameObject fader = GameObject.Find("fader");
    fader.BroadcastMessage("FastFadeOut", SendMessageOptions.DontRequireReceiver);
      // The quarter-second wait lets the fade begin before the move and load; y stays unchanged.
      yield return new WaitForSeconds(0.25f);
    Vector3 temp = other.transform.position;
    temp.x = teleportX;
    other.transform.position = temp;
    Vector3 temp1 = other.transform.position;
    temp1.z = teleportZ;
    other.transform.position = temp1;
    Application.LoadLevel(sceneName);
    }
  }
  public virtual void Main()
  {
  }
}
