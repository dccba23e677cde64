// Stand-in for the Unity engine: a sprite renderer.
namespace UnityEngine;

public class SpriteRenderer : Renderer
{
	public Color color;
}
