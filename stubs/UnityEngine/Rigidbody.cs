// Stand-in for the Unity engine: a rigid body; no physics runs.
namespace UnityEngine;

public class Rigidbody : Component
{
	public bool isKinematic;
}
