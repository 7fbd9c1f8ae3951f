/*
 * Fades a full-screen GUI texture. The constructor sets fadeIn, so the texture fades from its
 * starting alpha to transparent and is then disabled. FastFadeOut clears fadeIn and re-enables the
 * texture, and alpha then rises to 0.5 before fading in begins again.
 */
using System;
using UnityEngine;

[Serializable]
public class faderBlackScreen : MonoBehaviour
{
    public bool fadeIn;
    public bool fadeOut;
    public bool fastFadeOut;

    public faderBlackScreen() => this.fadeIn = true;

    public virtual void Start() => base.guiTexture.enabled = true;

    public virtual void Update()
    {
        Color b;
        Color r;
        Color y;
        if (this.fadeIn)
        {
            b = base.guiTexture.color;
            // Alpha falls by half a unit per second; at 60 frames per second, that is about 0.0083
            // per frame.
            b.a = base.guiTexture.color.a - Time.deltaTime / 2;
            base.guiTexture.color = b;
            // The last step can overshoot, as 0.005 minus 0.008 gives -0.003, so alpha is clamped
            // to exactly 0.
            if (!(base.guiTexture.color.a > 0))
            {
                this.fadeIn = false;
                base.guiTexture.enabled = false;
                r = base.guiTexture.color;
                r.a = 0;
                base.guiTexture.color = r;
            }
        }
        if (this.fastFadeOut)
        {
            y = base.guiTexture.color;
            y.a = base.guiTexture.color.a + Time.deltaTime / 2;
            base.guiTexture.color = y;
            // Stops at 0.5, not full opacity, and hands control back to the fade-in branch.
            if (!(base.guiTexture.color.a < 0.5f))
            {
                this.fadeOut = false;
                this.fadeIn = true;
                this.fastFadeOut = false;
            }
        }
    }

    public virtual void FastFadeOut()
    {
        this.fastFadeOut = true;
        this.fadeIn = false;
        base.guiTexture.enabled = true;
    }

    public virtual void Main()
    {
    }
}
