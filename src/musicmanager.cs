using UnityEngine;

[System.Serializable]
public class musicmanager : MonoBehaviour {
	// This script is for the music of the game.
	public AudioClip song1;
	public AudioClip song2;
	private AudioClip queuedSong;

	/// <summary>
	/// An unknown choice keeps the previous queued song. Playback only restarts when the clip
	/// actually changes, so repeating the same choice keeps the song running.
	/// </summary>
	public virtual void setsong (int songChoice){
		// This is the simple code for it. 

		if (songChoice == 1){
			queuedSong = song1;
		}
		if (songChoice == 2){
			queuedSong = song2;
		}
		if (queuedSong != audio.clip){
			audio.clip = queuedSong;
			audio.Play();
		}
	}
	
	
	public virtual void Main (){}
}
