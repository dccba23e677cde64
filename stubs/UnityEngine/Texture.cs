// Stand-in for the Unity engine: an asset (Texture).
namespace UnityEngine;

public class Texture : Object
{
}
