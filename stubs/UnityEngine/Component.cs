// Stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
	public GameObject gameObject { get; internal set; }
	public Transform transform => gameObject.transform;

	public string tag
	{
		get => gameObject.tag;
		set => gameObject.tag = value;
	}

	public override string name
	{
		get => gameObject.name;
		set => gameObject.name = value;
	}

	public T GetComponent<T>() => gameObject.GetComponent<T>();

	public T GetComponentInParent<T>() => gameObject.GetComponentInParent<T>();
}
