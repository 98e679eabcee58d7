using UnityEngine;

/// <summary>
/// Plays the game's sounds by name through the AudioSource on its own object.
/// </summary>
public class SoundManager : MonoBehaviour {

	public static SoundManager instance;

	public AudioClip[] sounds;

	private AudioSource audioSource;

	void Awake () {
		instance = this;
		audioSource = GetComponent<AudioSource> ();
	}

	/// <summary>
	/// A one-shot plays over whatever is playing; otherwise the clip becomes the source's own.
	/// </summary>
	public void PlaySound (string soundName, bool oneShot) {
		foreach (AudioClip sound in sounds) {
			if (sound.name != soundName)
				continue;
			if (oneShot) {
				audioSource.PlayOneShot (sound);
			} else {
				audioSource.clip = sound;
				audioSource.Play ();
			}
		}
	}
}
