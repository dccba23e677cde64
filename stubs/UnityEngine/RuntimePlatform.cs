// Stand-in for the Unity engine: platforms.
namespace UnityEngine;

public enum RuntimePlatform
{
	LinuxPlayer,
	Android
}
