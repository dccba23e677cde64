// Stand-in for the Unity engine: the handheld device; there is none to vibrate.
namespace UnityEngine;

public static class Handheld
{
	public static void Vibrate()
	{
	}
}
