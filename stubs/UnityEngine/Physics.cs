// Stand-in for the Unity engine: a raycast against a unit box around each collider's position.
namespace UnityEngine;

public static class Physics
{
	public static bool Raycast(Ray ray, out RaycastHit hitInfo)
	{
		hitInfo = new RaycastHit();
		float nearest = float.MaxValue;
		foreach (var gameObject in Engine.scene.Where(o => o.activeInHierarchy))
			foreach (var collider in gameObject.components.OfType<Collider>().Where(c => c.enabled))
			{
				// enter starts at 0, so a box holding the ray's origin is hit, while Unity skips
				// such colliders.
				float enter = 0, exit = nearest;
				for (int axis = 0; axis < 3; axis++)
				{
					float offset = ray.origin[axis] - collider.transform.position[axis], direction = ray.direction[axis];
					if (direction == 0)
					{
						if (Math.Abs(offset) > 0.5f)
							exit = -1;
						continue;
					}
					float first = (-0.5f - offset) / direction, second = (0.5f - offset) / direction;
					enter = Math.Max(enter, Math.Min(first, second));
					exit = Math.Min(exit, Math.Max(first, second));
				}
				if (enter <= exit)
				{
					nearest = enter;
					hitInfo.collider = collider;
				}
			}
		return hitInfo.collider != null;
	}
}
