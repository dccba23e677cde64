// Stand-in for the Unity engine: the running player.
namespace UnityEngine;

public static class Application
{
	public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

	public static int loadedLevel { get; private set; }

	// Empties the scene; the host then builds the level.
	public static void LoadLevel(int index)
	{
		Engine.Clear();
		loadedLevel = index;
		Debug.Log("LoadLevel " + index);
	}

	public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
}
