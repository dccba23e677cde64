// Stand-in for the Unity engine: a character controller that moves its transform and detects nothing.
namespace UnityEngine;

public class CharacterController : Collider
{
	public void Move(Vector3 motion) => transform.position += motion;
}
