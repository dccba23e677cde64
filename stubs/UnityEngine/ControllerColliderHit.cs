// Stand-in for the Unity engine: what a character controller's hit message carries.
namespace UnityEngine;

public class ControllerColliderHit
{
	public Collider collider;

	// (host)
	public ControllerColliderHit(Collider collider) => this.collider = collider;
}
