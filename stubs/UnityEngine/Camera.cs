// Stand-in for the Unity engine: a camera; nothing is rendered.
namespace UnityEngine;

public class Camera : Behaviour
{
	public static Camera main => GameObject.FindWithTag("MainCamera")?.GetComponent<Camera>();

	// From the point's x and y straight ahead along +z.
	public Ray ScreenPointToRay(Vector3 position) => new(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
}
