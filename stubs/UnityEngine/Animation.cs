// Stand-in for the Unity engine: an animation player that only remembers its clip.
namespace UnityEngine;

public class Animation : Behaviour
{
	string playing;

	public void Play(string animation) => playing = animation;

	public void CrossFade(string animation) => playing = animation;

	public bool IsPlaying(string name) => playing == name;
}
