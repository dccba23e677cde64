// Stand-in for the Unity engine: a collider; the host hands on its collisions and triggers.
namespace UnityEngine;

public class Collider : Behaviour
{
}
