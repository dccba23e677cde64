// Stand-in for the Unity engine: the host's frame loop (frames of 0.02 s), its scene and its coroutines.
using System.Collections;

namespace UnityEngine;

public static class Engine
{
	class Routine
	{
		public MonoBehaviour owner;
		public IEnumerator steps;
		public double resumeAt;
	}

	internal static List<GameObject> scene = new();
	static List<Routine> routines = new();
	static HashSet<MonoBehaviour> started = new();
	static double time;

	// (host) runs frames for this much unscaled time.
	public static void Run(float seconds)
	{
		for (int frame = 0; frame < Math.Ceiling(seconds / 0.02f - 0.001f); frame++)
			Frame();
	}

	static void Frame()
	{
		// Every frame lasts exactly 0.02 s scaled by timeScale, where Unity measures the real
		// frame time.
		Time.deltaTime = 0.02f * Time.timeScale;
		time += Time.deltaTime;
		foreach (var behaviour in Behaviours())
			if (Live(behaviour) && started.Add(behaviour))
				behaviour.Call("Start");
		foreach (var behaviour in Behaviours())
			if (Live(behaviour) && started.Contains(behaviour))
				behaviour.Call("Update");
		foreach (var routine in routines.ToList())
			if (!routine.owner.gameObject.activeInHierarchy)
				routines.Remove(routine);
			else if (time >= routine.resumeAt - 0.0001f)
				Step(routine);
		Input.EndFrame();
	}

	static List<MonoBehaviour> Behaviours() => scene.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

	static bool Live(MonoBehaviour behaviour) => behaviour.enabled && behaviour.gameObject.activeInHierarchy;

	internal static void Start(MonoBehaviour owner, IEnumerator steps)
	{
		var routine = new Routine { owner = owner, steps = steps };
		routines.Add(routine);
		Step(routine);
	}

	static void Step(Routine routine)
	{
		if (!routine.steps.MoveNext())
			routines.Remove(routine);
		else
			routine.resumeAt = time + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
	}

	/// <summary>
	/// Takes the object and its children out of the scene at once, where Unity's Destroy waits
	/// until after the current Update loop.
	/// </summary>
	internal static void Remove(GameObject gameObject)
	{
		gameObject.destroyed = true;
		scene.Remove(gameObject);
		foreach (var child in gameObject.transform.children.ToList())
			Remove(child.gameObject);
	}

	internal static void Clear()
	{
		foreach (var gameObject in scene.ToList())
			Remove(gameObject);
		routines.Clear();
		started.Clear();
	}
}
