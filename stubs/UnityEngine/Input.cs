// Stand-in for the Unity engine: input that the host gives, seen by the next frame.
namespace UnityEngine;

public static class Input
{
	public static Vector3 mousePosition;
	static bool mouseButtonDown;
	static KeyCode? keyUp;
	static Dictionary<string, float> axes = new();

	public static bool GetMouseButtonDown(int button) => mouseButtonDown;

	public static bool GetKeyUp(KeyCode key) => keyUp == key;

	public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);

	// (host)
	public static void Click(float x, float y)
	{
		mousePosition = new Vector3(x, y, 0);
		mouseButtonDown = true;
	}

	// (host)
	public static void ReleaseKey(KeyCode key) => keyUp = key;

	// (host) an axis keeps its value until it is set again.
	public static void SetAxis(string axisName, float value) => axes[axisName] = value;

	internal static void EndFrame()
	{
		mouseButtonDown = false;
		keyUp = null;
	}
}
