// Stand-in for the Unity engine: a 3D text.
namespace UnityEngine;

public class TextMesh : Component
{
	public string text;
}
