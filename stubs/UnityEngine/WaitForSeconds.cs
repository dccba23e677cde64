// Stand-in for the Unity engine: a coroutine's wait in scaled time.
namespace UnityEngine;

public class WaitForSeconds
{
	public float seconds;

	public WaitForSeconds(float seconds) => this.seconds = seconds;
}
