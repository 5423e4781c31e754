using UnityEngine;

internal static class JavaStaticCaller
{
	internal static void CallStatic(string className, string methodName, params object[] args)
	{
		// The Java class is reached directly, so no instance or constructor is needed;
		// disposal releases the class reference.
		using (AndroidJavaClass androidJavaObject = new AndroidJavaClass(className))
		{
			androidJavaObject.CallStatic(methodName, args);
		}
	}

	internal static T CallStatic<T>(string className, string methodName, params object[] args)
	{
		T result;
		using (AndroidJavaClass androidJavaObject = new AndroidJavaClass(className))
		{
			result = androidJavaObject.CallStatic<T>(methodName, args);
		}
		return result;
	}
}
