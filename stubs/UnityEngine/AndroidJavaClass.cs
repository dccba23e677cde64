// Stand-in for the Unity engine's Android side: a static call returns an object of the class.
namespace UnityEngine;

public class AndroidJavaClass : AndroidJavaObject
{
	public AndroidJavaClass(string className) : base(className)
	{
	}

	public T CallStatic<T>(string methodName) => (T)Activator.CreateInstance(typeof(T), className);
}
