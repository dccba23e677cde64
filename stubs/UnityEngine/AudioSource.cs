// Stand-in for the Unity engine: an audio source; no sound is made and a clip never ends.
namespace UnityEngine;

public class AudioSource : Behaviour
{
	public AudioClip clip;

	public bool isPlaying { get; private set; }

	public void Play()
	{
		isPlaying = true;
		Debug.Log("AudioSource.Play " + name);
	}
}
