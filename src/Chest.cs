/*
 * Chest the player opens with the e key inside its trigger, spawning both treasure prefabs and
 * storing the opening in PlayerPrefs under chestId. Start reads that stored value to choose the
 * closed or open texture and position, so an opened chest stays open on later loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class chest : MonoBehaviour
{
  public string chestId;
  public GameObject treasure1;
  public int t1Quantity;
  public GameObject treasure2;
  public int t2Quantity;
  public Texture chestOpen;
  public Texture chestClosed;
  private bool canCollect;
  public chest()
  {
    t1Quantity = 1;
    t2Quantity = 1;
    canCollect = true;
  }
  public virtual void Start()
  {
    // GetFloat gives 0 for a key never set, so an unopened chest reads 0 and any stored nonzero
    // value means open.
    if(PlayerPrefs.GetFloat(chestId) == 0)
    {
      canCollect = true;
      transform.parent.renderer.material.mainTexture = chestClosed;
    }

    else
    {
      canCollect = false;
      transform.parent.renderer.material.mainTexture = chestOpen;
      Vector3 tempp = transform.parent.localPosition;
      // An opened chest sits at y = -z/10000 + 0.5, so z = 20 gives 0.498.
      tempp.y = -transform.position.z/10000 + 0.5f;
      transform.parent.localPosition = tempp;
    }
  }
  public virtual IEnumerator OnTriggerStay(Collider other)
  {
    if(Input.GetKeyDown ("e") && other.name == "Player" && canCollect)
  {
    if(t1Quantity > 0) giveTreasureOne();
    if(t2Quantity > 0) giveTreasureTwo();
      // The flag is cleared before the half-second wait, so a later press cannot spawn treasure
      // again.
      canCollect = false;
      PlayerPrefs.SetFloat(chestId, 1);
      transform.parent.renderer.material.mainTexture = chestOpen;
      yield return new WaitForSeconds (0.5f);
      Vector3 tempp = transform.parent.localPosition;
      tempp.y = -transform.position.z/10000 + 0.5f;
      transform.parent.localPosition = tempp;
  }
  }
  public virtual void giveTreasureOne()
  {
    // Each call spawns one copy and recurses until the count reaches zero, so a quantity of 3
    // gives three copies and leaves 0.
    if(t1Quantity > 0)
    {
      Instantiate(treasure1, transform.position, Quaternion.Euler(-90,180,0));
      t1Quantity--;
      giveTreasureOne();
    }
  }
  public virtual void giveTreasureTwo()
  {
    if(t2Quantity > 0)
    {
      Instantiate(treasure2, transform.position, Quaternion.Euler(-90,180,0));
      t2Quantity--;
      giveTreasureTwo();
    }
  }
  public virtual void Main()
  {
  }
}
