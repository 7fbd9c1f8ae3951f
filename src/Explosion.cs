/*
 * Plays a sound once on start, then cycles through three textures and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class explosion : MonoBehaviour
{
  public Texture explosion1;
  public Texture explosion2;
  public Texture explosion3;
  public AudioClip explosionSound;
  private float counter;
  public virtual void Start()
  {
    audio.PlayOneShot(explosionSound);
  }
  public virtual void Update()
  {
    // counter gains 12 per second, so each texture lasts about 1/12 s and the object is destroyed
    // once counter passes 3, roughly a quarter second in.
    counter += Time.deltaTime*12;
    if(counter > 0 && renderer.material.mainTexture != explosion1)
      renderer.material.mainTexture = explosion1;
    if(counter > 1 && renderer.material.mainTexture != explosion2)
      renderer.material.mainTexture = explosion2;
    if(counter > 2 && renderer.material.mainTexture != explosion3)
      renderer.material.mainTexture = explosion3;
    if(counter > 3)
      Destroy (gameObject);
  }
  public virtual void Main()
  {
  }
}
