// Stand-in for the Unity engine: a rotation, held here simply as Euler angles.
namespace UnityEngine;

public struct Quaternion
{
	public Vector3 eulerAngles;
}
