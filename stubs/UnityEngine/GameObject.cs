// Stand-in for the Unity engine: an object of the scene and its components.
using System.Reflection;

namespace UnityEngine;

public class GameObject : Object
{
	public string tag = "Untagged";
	public bool activeSelf { get; private set; } = true;
	public Transform transform { get; }
	internal List<Component> components = new();
	internal bool destroyed;

	// (host)
	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public bool activeInHierarchy => !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

	public void SetActive(bool value) => activeSelf = value;

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T GetComponentInParent<T>() => GetComponent<T>() ?? (transform.parent == null ? default : transform.parent.gameObject.GetComponentInParent<T>());

	// (host)
	public T AddComponent<T>() where T : Component, new()
	{
		// No Awake or OnEnable is called here, unlike Unity's AddComponent. Start waits for the
		// next Engine frame.
		var component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	/// <summary>
	/// A tag that no object carries gives null here, where Unity throws for an undefined tag.
	/// </summary>
	public static GameObject FindWithTag(string tag) => Engine.scene.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);

	// (host) hands a message to this object's scripts, as the physics engine hands on collisions.
	public void SendMessage(string methodName, object value = null) => Receive(methodName, value);

	public void SendMessageUpwards(string methodName, object value = null)
	{
		bool received = false;
		for (var t = transform; t != null; t = t.parent)
			received |= t.gameObject.Receive(methodName, value);
		if (!received)
			Debug.LogError("SendMessage " + methodName + " has no receiver!");
	}

	bool Receive(string methodName, object value)
	{
		bool received = false;
		foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
		{
			MethodInfo method = behaviour.Find(methodName);
			if (method != null)
			{
				behaviour.Call(method, value);
				received = true;
			}
		}
		return received;
	}
}
