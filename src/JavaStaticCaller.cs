using UnityEngine;

internal static class JavaStaticCaller
{
	internal static void CallStatic(string className, string methodName, params object[] args)
	{
		// An instance is built through the Java class's no-argument constructor, so one must
		// exist; disposal releases it.
		using (AndroidJavaObject androidJavaObject = new AndroidJavaObject(className, new object[0]))
		{
			androidJavaObject.CallStatic(methodName, args);
		}
	}

	internal static T CallStatic<T>(string className, string methodName, params object[] args)
	{
		T result;
		using (AndroidJavaObject androidJavaObject = new AndroidJavaObject(className, new object[0]))
		{
			result = androidJavaObject.CallStatic<T>(methodName, args);
		}
		return result;
	}
}
