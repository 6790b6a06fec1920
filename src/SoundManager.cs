using UnityEngine;

public class SoundManager : MonoBehaviour 
{
	private static SoundManager instance = null;
	public static SoundManager Instance 
	{ 
		get { return instance; }
	}

	public enum Sound
	{
		coin,
		buttonDown,
	}

	public AudioSource audioSource;
	// One clip a Sound, in the order of the enum.
	public AudioClip[] clips;

	void Awake()
	{
		instance = this;
	}

	public void Play(Sound sound)
	{
		audioSource.PlayOneShot(clips[(int)sound]);
	}
}
