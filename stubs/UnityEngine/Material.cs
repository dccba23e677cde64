// Stand-in for the Unity engine: an asset (Material).
namespace UnityEngine;

public class Material : Object
{
}
