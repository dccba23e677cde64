// Stand-in for the Unity engine: the base of all that a scene holds.
namespace UnityEngine;

public class Object
{
	public virtual string name { get; set; }

	public static void Destroy(Object obj)
	{
		if (obj is GameObject gameObject)
			Engine.Remove(gameObject);
	}
}
