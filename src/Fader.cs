/*
 * Full-screen GUI texture fade that fades in when the scene starts. Other code can call
 * FastFadeOut for a quick darkening or setGameOver for the death sequence. Update applies each
 * active mode to the texture's alpha every frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class fader : MonoBehaviour
{
  private bool fadeIn;
  private bool fadeOut;
  private bool fastFadeOut;
  private bool gameOver;
  private GameObject gameOverText;
  public fader()
  {
    fadeIn = true;
  }
  public virtual void Start()
  {
    gameOverText = GameObject.Find("permanentobjects/GUI/youdiedtext");
    guiTexture.enabled = true;
  }
  public virtual void Update()
  {
    float alpha;
    Color t;
    if(fadeIn)
    {
      // Alpha falls half a unit per second; at zero the texture is hidden and alpha is set to
      // exactly 0.
      alpha = guiTexture.color.a - Time.deltaTime/2;
      t = guiTexture.color;
      t.a = alpha;
      guiTexture.color = t;
      if(guiTexture.color.a <= 0)
      {
        fadeIn = false;
        guiTexture.enabled = false;
        alpha = 0;
        t = guiTexture.color;
        t.a = alpha;
        guiTexture.color = t;
      }
    }
    if(fastFadeOut)
    {
      alpha = guiTexture.color.a + Time.deltaTime*2;
      t = guiTexture.color;
      t.a = alpha;
      guiTexture.color = t;
      if(guiTexture.color.a >= 0.5f)
        fadeOut = false;
    }
    if(gameOver)
    {
      // Game over raises alpha one unit per second; at 0.5 the flag is cleared, so resetGame
      // starts only once.
      alpha = guiTexture.color.a + Time.deltaTime;
      t = guiTexture.color;
      t.a = alpha;
      guiTexture.color = t;
      if(guiTexture.color.a >= 0.5f)
      {
        gameOver = false;
        StartCoroutine(resetGame());
      }
    }
  }
  public virtual void FastFadeOut()
  {
    fastFadeOut = true;
    guiTexture.enabled = true;
  }
  public virtual void setGameOver()
  {
    gameOver = true;
    guiTexture.enabled = true;
  }
  public virtual IEnumerator resetGame()
  {
    gameOverText.guiText.enabled = true;
    // The death text shows for two seconds before the playerhouse scene loads.
    yield return new WaitForSeconds(2);
    gameOverText.guiText.enabled = false;
    Application.LoadLevel("playerhouse");
  }
  public virtual void Main()
  {
  }
}
