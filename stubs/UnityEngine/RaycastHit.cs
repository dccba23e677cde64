// Stand-in for the Unity engine: what a raycast met.
namespace UnityEngine;

public struct RaycastHit
{
	public Collider collider;
}
