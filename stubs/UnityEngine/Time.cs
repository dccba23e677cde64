// Stand-in for the Unity engine: frame time.
namespace UnityEngine;

public static class Time
{
	public static float deltaTime;
	public static float timeScale = 1;
}
