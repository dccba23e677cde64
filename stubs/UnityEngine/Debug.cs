// Stand-in for the Unity engine: the console.
namespace UnityEngine;

public static class Debug
{
	// (host) what was logged.
	public static List<string> log = new();

	public static void Log(object message)
	{
		log.Add(message.ToString());
		Console.WriteLine(message);
	}

	public static void LogError(object message) => Log("Error: " + message);
}
