/*
 * Animates the brightness of a Unity LensFlare over time using coroutines. After an initial delay,
 * Start ramps vh.brightness from 0.5 up to 1 in steps of 0.01, then hands off to
 * LensFlareMechanics, which plays a fixed flicker pattern between 0.74 and 1. At the end of each
 * pass, LensFlareMechanics calls LensFlareRestart, which starts a fresh pass, so the pattern
 * repeats for as long as this component's coroutines keep running. Each wait reads smallWaitTime
 * or longWaitTime when it is created, so changing them at runtime affects the next step.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Serializable, with public fields, so the Inspector can store and edit the flare reference and
/// the timing values.
/// </summary>
[System.Serializable]
public class lensFlare : MonoBehaviour {

	/// <summary>
	/// The flare whose brightness is written. If it is unassigned when the delay in Start ends, the
	/// first write throws a NullReferenceException and the Start coroutine stops there.
	/// </summary>
	public LensFlare vh;

	/// <summary>
	/// Seconds to wait before the ramp in Start begins.
	/// </summary>
	public float secondsWait;
	public float minNumber;
	public float maxNumber;
	
	/// <summary>
	/// Pause after each 0.01 brightness step.
	/// </summary>
	public float smallWaitTime;
	/// <summary>
	/// Longer pause used at the turning points of the pattern, after the values 0.9, 0.74, 0.95,
	/// 0.9 and 1.
	/// </summary>
	public float longWaitTime;
	
	// Use this for initialization
	
	public lensFlare(){
		// Defaults for a newly added component. Unity applies serialized Inspector values after
		// construction, so saved scene values take precedence over these.
		secondsWait = 2;
		minNumber = 0.5f;
		maxNumber = 1;
		smallWaitTime = 0.15f;
		longWaitTime = 0.5f;
	}

	/// <summary>
	/// Returning IEnumerator makes Unity run Start as a coroutine, so these waits don't block the
	/// frame. With defaults, there is a 2 s delay and then 51 values from 0.5 to 1.0, each held
	/// 0.15 s. Brightness reaches 1 at 2 + 50 × 0.15 = 9.5 s, and the handoff happens at 9.65 s.
	/// </summary>
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(secondsWait);
		vh.brightness = 0.5f; //Cambio brightness ogni smallWaitTime secondi, da 0.5 a 1
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.51f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.52f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.53f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.54f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.55f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.56f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.57f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.58f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.59f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.6f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.61f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.62f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.63f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.64f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.65f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.66f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.67f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.68f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.69f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.7f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.71f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.72f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.73f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.74f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.75f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.76f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.77f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.78f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.79f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.8f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.81f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.82f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.83f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.84f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.85f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.86f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.87f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.88f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.89f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.9f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.91f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.92f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.93f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.94f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.95f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.96f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.97f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.98f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.99f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 1f;
		// This wait holds 1.0 for one step. LensFlareMechanics then waits once more before writing
		// 0.99, so 1.0 is held for two smallWaitTime steps in total.
		yield return new WaitForSeconds(smallWaitTime);
		
		// Start's own coroutine ends right after this call; from then on only the
		// LensFlareMechanics chain drives the flare.
		StartCoroutine(LensFlareMechanics());
		
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	/// <summary>
	/// One pass of the pattern, beginning from the 1.0 that Start or the previous pass leaves. It
	/// goes down to 0.9, then down to 0.74, up to 0.85, dips to 0.8, rises to 0.95, dips to 0.9 and
	/// returns to 1.0. A pass has 68 short and 5 long waits, so with defaults it lasts 68 × 0.15 +
	/// 5 × 0.5 = 12.7 s.
	/// </summary>
	public virtual IEnumerator  LensFlareMechanics (){
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.99f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.98f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.97f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.96f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.95f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.94f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.93f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.92f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.91f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.9f;
		yield return new WaitForSeconds(longWaitTime);
		vh.brightness = 0.89f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.88f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.87f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.86f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.85f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.84f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.83f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.82f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.81f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.8f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.79f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.78f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.77f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.76f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.75f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.74f;
		// Lowest point of the whole pattern, held for longWaitTime before the climb.
		yield return new WaitForSeconds(longWaitTime);
		vh.brightness = 0.75f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.76f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.77f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.78f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.79f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.8f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.81f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.82f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.83f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.84f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.85f;
		yield return new WaitForSeconds(smallWaitTime);
		// The peak of a short bump. The pattern climbs from 0.75 to 0.85 and falls back to 0.8
		// before the larger climb to 0.95, with no long pause at either of these turns.
		vh.brightness = 0.84f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.83f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.82f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.81f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.8f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.81f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.82f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.83f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.84f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.85f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.86f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.87f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.88f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.89f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.9f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.91f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.92f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.93f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.94f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.95f;
		yield return new WaitForSeconds(longWaitTime);
		vh.brightness = 0.94f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.93f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.92f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.91f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.9f;
		yield return new WaitForSeconds(longWaitTime);
		vh.brightness = 0.91f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.92f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.93f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.94f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.95f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.96f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.97f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.98f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 0.99f;
		yield return new WaitForSeconds(smallWaitTime);
		vh.brightness = 1f;
		// The pass ends at 1.0, the same value the next pass steps down from, so the restart has
		// no jump in brightness.
		yield return new WaitForSeconds(longWaitTime);
		
		// The new coroutine runs up to its first wait before this call returns, and then this pass
		// finishes. Only one LensFlareMechanics is active at a time, and the coroutines don't pile
		// up.
		LensFlareRestart();
	}
	
	/// <summary>
	/// Starts the next pass through this component's StartCoroutine. The loop therefore stops along
	/// with this component's coroutines, for example when its GameObject is deactivated or
	/// destroyed.
	/// </summary>
	public virtual void  LensFlareRestart (){
		StartCoroutine(LensFlareMechanics());
	}
	
	public virtual void  Main (){}
}
