// Stand-in for the Unity engine: an asset (AudioClip).
namespace UnityEngine;

public class AudioClip : Object
{
}
