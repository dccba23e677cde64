// Stand-in for the Unity engine: key codes.
namespace UnityEngine;

public enum KeyCode
{
	Escape
}
