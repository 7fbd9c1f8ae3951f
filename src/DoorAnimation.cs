/*
 * Door trigger that plays the door sound and shows the open texture on the parent when a
 * Player-tagged object enters, and the closed texture when it leaves.
 */
using UnityEngine;

[System.Serializable]
public class dooranimation : MonoBehaviour
{
  public Texture closedDoor;
  public Texture openDoor;
  public AudioClip doorSound;
  public virtual void OnTriggerEnter(Collider other)
  {
    if(other.tag == "Player")
    {
      audio.PlayOneShot(doorSound);
      transform.parent.renderer.material.mainTexture = openDoor;
    }
  }
  public virtual void OnTriggerExit(Collider other)
  {
    if(other.tag == "Player")
    {
      audio.PlayOneShot(doorSound);
      transform.parent.renderer.material.mainTexture = closedDoor;
    }
  }
  public virtual void Main()
  {
  }
}
