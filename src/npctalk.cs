using UnityEngine;

/// <summary>
/// Trigger that toggles dialogue with the E key while the player stands inside it.
/// </summary>
public class npctalk : MonoBehaviour {
	public string line1;
	public string line2;
	public string line3;
	public string line4;

	private GameObject talkGUI;
	private bool talkState;
	private GameObject inv;
	private bool touching;
	private bool keyUsed;
	
	public virtual void Start () {
		talkGUI = GameObject.Find("GUI/talkbg");
		inv = GameObject.Find("GUI/inventory");
	}
	
	public virtual void Update () {
		keyUsed = false;
	}
	
	public virtual void OnTriggerStay (Collider other) {
		// GetKeyDown inside OnTriggerStay only registers on frames where a physics step runs, and
		// holds for every step of that frame, so keyUsed lets only the first one act on the press.
		if (Input.GetKeyDown("e") && !keyUsed && other.name == "Player") {
			keyUsed = true;
			inv = GameObject.Find("GUI/inventory");
			// Find does not return inactive objects, so null means the inventory is closed.
			// Dialogue opens only then.
			if (inv == null) {
				SendMessageUpwards("findPlayerDirection", SendMessageOptions.DontRequireReceiver);
				
				// Stops the parent npc's rigidbody, which this trigger belongs to, when physics moves it.
				if (transform.parent.rigidbody != null && transform.parent.rigidbody.isKinematic == false)
					transform.parent.rigidbody.velocity = new Vector3(0,0,0);
					
				if (talkState == false) {
					talkState = true;
					talkGUI.guiTexture.enabled = true;
					SendMessageUpwards("talking", 1, SendMessageOptions.DontRequireReceiver);
					other.BroadcastMessage("talking", 1, SendMessageOptions.DontRequireReceiver);
					
					// Empty lines are skipped, so their slots receive no message.
					if (line1.Length > 0)
						talkGUI.BroadcastMessage("lineOne", line1, SendMessageOptions.DontRequireReceiver);
					
					if (line2.Length > 0)
						talkGUI.BroadcastMessage("lineTwo", line2, SendMessageOptions.DontRequireReceiver);
						
					if (line3.Length > 0)
						talkGUI.BroadcastMessage("lineThree", line3, SendMessageOptions.DontRequireReceiver);

					if (line4.Length > 0)
						talkGUI.BroadcastMessage("lineFour", line4, SendMessageOptions.DontRequireReceiver);
				}
				else {
					talkState = false;
					talkGUI.guiTexture.enabled = false;
					
					SendMessageUpwards("talking", 0, SendMessageOptions.DontRequireReceiver);
					other.BroadcastMessage("talking", 0, SendMessageOptions.DontRequireReceiver);
					talkGUI.BroadcastMessage("clearStrings", SendMessageOptions.DontRequireReceiver);
					
					SendMessageUpwards("merchantStop", SendMessageOptions.DontRequireReceiver);
				}
			}
		}
	}
}
