// Stand-in for the Unity engine: saved settings, kept in memory.
namespace UnityEngine;

public static class PlayerPrefs
{
	static Dictionary<string, int> values = new();

	public static int GetInt(string key, int defaultValue = 0) => values.GetValueOrDefault(key, defaultValue);

	public static void SetInt(string key, int value) => values[key] = value;

	public static void DeleteAll() => values.Clear();
}
