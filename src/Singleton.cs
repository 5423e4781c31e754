using UnityEngine;

/// <summary>
/// Base of the scene's managers: one live instance a type, reached through <see cref="Instance"/>.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T _instance;

	public static T Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = FindObjectOfType<T>();
			}
			return _instance;
		}
	}

	/// <summary>The live instance, or null when none has woken up.</summary>
	public static T InstanceAwake()
	{
		return _instance != null ? _instance : null;
	}

	protected virtual void Awake()
	{
		if (_instance == null)
		{
			_instance = this as T;
		}
	}

	protected virtual void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}
}
