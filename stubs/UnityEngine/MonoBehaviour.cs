// Stand-in for the Unity engine: the base of the game's scripts; messages and coroutines are found by name.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
	internal MethodInfo Find(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);

	internal object Call(MethodInfo method, object value) => method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : new[] { value }, null);

	internal void Call(string methodName)
	{
		MethodInfo method = Find(methodName);
		if (method != null)
			Call(method, null);
	}

	public void StartCoroutine(string methodName, object value = null) => Engine.Start(this, (IEnumerator)Call(Find(methodName), value));

	public static void print(object message) => Debug.Log(message);
}
