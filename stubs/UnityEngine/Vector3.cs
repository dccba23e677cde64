// Stand-in for the Unity engine: a point or direction in space.
namespace UnityEngine;

public struct Vector3
{
	public float x, y, z;

	public Vector3(float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	/// <summary>
	/// Any index but 0 or 1 gives z here, while Unity throws outside 0 to 2.
	/// </summary>
	public float this[int index] => index == 0 ? x : index == 1 ? y : z;

	public float magnitude => MathF.Sqrt(x * x + y * y + z * z);

	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);

	public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);

	public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);

	public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;

	public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
	{
		float distance = Distance(current, target);
		return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
	}
}
