// Stand-in for the Unity engine: what a collision message carries.
namespace UnityEngine;

public class Collision
{
	public Collider collider;

	// (host)
	public Collision(Collider collider) => this.collider = collider;

	public Transform transform => collider.transform;
}
