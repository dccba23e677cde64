// Stand-in for the Unity engine: where an object stands (world position, rotation as Euler angles) and its place in the hierarchy.
namespace UnityEngine;

public class Transform : Component
{
	public Vector3 position;
	public Quaternion rotation;
	internal List<Transform> children = new();

	public Transform parent { get; private set; }

	public Vector3 eulerAngles
	{
		get => rotation.eulerAngles;
		set => rotation.eulerAngles = value;
	}

	public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);

	// (host)
	public void SetParent(Transform newParent)
	{
		parent?.children.Remove(this);
		parent = newParent;
		newParent?.children.Add(this);
	}

	public Transform GetChild(int index) => children[index];
}
