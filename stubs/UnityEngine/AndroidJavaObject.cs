// Stand-in for the Unity engine's Android side, including the exit-dialog plug-in: calls are only logged.
namespace UnityEngine;

public class AndroidJavaObject
{
	protected string className;

	public AndroidJavaObject(string className) => this.className = className;

	public void Call(string methodName) => Debug.Log(className + "." + methodName);
}
