using UnityEngine;

/// <summary>
/// Holds the scene's named sounds. Play plays the one whose clip has that name, at this object.
/// </summary>
public class AudioManager : MonoBehaviour {
	public AudioClip[] sounds;

	public void Play(string name){
		foreach (AudioClip sound in sounds) {
			if (sound.name == name) {
				AudioSource.PlayClipAtPoint (sound, transform.position);
			}
		}
	}
}
