/*
 * Types up to four lines of dialogue into four GUIText displays one character at a time, playing
 * talkSound for each character. lineOne clears every line and display, latches itself and starts
 * the typing coroutine. lineTwo to lineFour only store text, and each accepts text once. After
 * line one is typed, the coroutine types each stored later line in turn, waiting for one to finish
 * before starting the next. clearStrings stops the typing and re-arms all four setters.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class talkmanager : MonoBehaviour
{
	public GUIText line1GUI;
	public GUIText line2GUI;
    public GUIText line3GUI;
    public GUIText line4GUI;
    public AudioClip talkSound;

    //used to create strings and chem out letters
    private string line1;
    private int line1left;
    private bool line1State;

    private string line2;
    private int line2left;
    private bool line2State;

    private string line3;
    private int line3left;
    private bool line3State;

    private string line4;
    private int line4left;
    private bool line4State;

    private float counter;
    /// <summary>
    /// At 0.05 seconds per character, a 40-character line takes 2 seconds to type.
    /// </summary>
    private float letterPause = 0.05f;

    private bool canTalk;

    /// <summary>
    /// These are one-shot latches: once a setter accepts text, it ignores later calls until
    /// clearStrings runs.
    /// </summary>
    private bool canReceive1 = true;
    private bool canReceive2 = true;
    private bool canReceive3 = true;
    private bool canReceive4 = true;

    public virtual void lineOne(string line)
    {
        if (canReceive1 == true)
        {
            // Because all four lines are nulled here, lineTwo to lineFour must be called after
            // lineOne. If lineTwo ran first, its text is wiped here and its latch stays spent, so
            // line two stays blank until clearStrings.
            line1 = null;
            line2 = null;
            line3 = null;
            line4 = null;

            canReceive1 = false;

            line1 = line;
            // A null line throws here, after canReceive1 has already been set to false.
            line1left = line1.Length;
            line1State = true;
            canTalk = true;

            line1GUI.guiText.text = null;
            line2GUI.guiText.text = null;
            line3GUI.guiText.text = null;
            line4GUI.guiText.text = null;

            StartCoroutine(this.TypeLineOne());
        }
    }

    public virtual void lineTwo(string line)
    {
        if (canReceive2 == true)
        {
            canReceive2 = false;
            line2 = line;
            line2left = line2.Length;
        }
    }
    public virtual void lineThree(string line)
    {
        if (canReceive3 == true)
        {
            canReceive3 = false;
            line3 = line;
            line3left = line3.Length;
        }
    }
    public virtual void lineFour(string line)
    {
        if (canReceive4 == true)
        {
            canReceive4 = false;
            line4 = line;
            line4left = line4.Length;
        }

    }
    public virtual IEnumerator TypeLineOne()
    {
      foreach (char c in line1)
      {
         line1GUI.guiText.text += c;
		 // audio is the AudioSource on this object, so one must be attached.
		 audio.PlayOneShot(talkSound);
         yield return new WaitForSeconds (letterPause);
      }
      // Later lines are checked only after line one finishes typing, so lineTwo to lineFour can
      // still arrive during line one. Each yield return StartCoroutine waits for its line to
      // finish.
      if (line2 != null) yield return StartCoroutine(this.TypeLineTwo());
      if (line3 != null) yield return StartCoroutine(this.TypeLineThree());
      if (line4 != null) yield return StartCoroutine(this.TypeLineFour());
    }

    public virtual IEnumerator TypeLineTwo()
    {
        foreach (char c in line2)
        {
            line2GUI.guiText.text += c;
            audio.PlayOneShot(talkSound);
            yield return new WaitForSeconds(letterPause);
        }
    }
    public virtual IEnumerator TypeLineThree()
    {
        foreach (char c in line3)
        {
            line3GUI.guiText.text += c;
            audio.PlayOneShot(talkSound);
            yield return new WaitForSeconds(letterPause);
        }
    }
    public virtual IEnumerator TypeLineFour()
    {
        foreach (char c in line4)
        {
            line4GUI.guiText.text += c;
            audio.PlayOneShot(talkSound);
            yield return new WaitForSeconds(letterPause);
        }
    }

    /// <summary>
    /// Stops the typing, re-arms all four setters and clears the displays, so the next lineOne
    /// starts a fresh exchange.
    /// </summary>
    public virtual void clearStrings()
    {
        // This also halts any line coroutine that TypeLineOne started.
        StopAllCoroutines();
        line1GUI.guiText.text = null;
        line2GUI.guiText.text = null;
        line3GUI.guiText.text = null;
        line4GUI.guiText.text = null;
        canTalk = false;
        canReceive1 = true;
        canReceive2 = true;
        canReceive3 = true;
        canReceive4 = true;
    }

	public virtual void  Main (){}
}
