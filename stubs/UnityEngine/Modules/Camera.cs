// Stand-in for UnityEngine.Camera (Unity engine, not available here): an orthographic 2D camera that renders nothing; it maps screen points to world points as Unity's default 2D camera (orthographic size 5) does.
namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		// Half the view height in world units, Unity's default for a 2D camera.
		const float OrthographicSize = 5f;

		/// <summary>The enabled camera tagged "MainCamera" (the host's), else one made on first use.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera cam in FindObjectsOfType<Camera>())
				{
					if (cam.isActiveAndEnabled && cam.CompareTag("MainCamera")) return cam;
				}
				GameObject go = new GameObject("Main Camera");
				go.tag = "MainCamera";
				go.transform.position = new Vector3(0f, 0f, -10f);
				return go.AddComponent<Camera>();
			}
		}

		public float aspect
		{
			get { return (float)Screen.width / Screen.height; }
		}

		float UnitsPerPixel
		{
			get { return 2f * OrthographicSize / Screen.height; }
		}

		/// <summary>The screen centre maps to the camera's position; z is the distance in front of the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			float k = UnitsPerPixel;
			return new Vector3(cam.x + (position.x - Screen.width * 0.5f) * k, cam.y + (position.y - Screen.height * 0.5f) * k, cam.z + position.z);
		}

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 cam = transform.position;
			float k = UnitsPerPixel;
			return new Vector3((position.x - cam.x) / k + Screen.width * 0.5f, (position.y - cam.y) / k + Screen.height * 0.5f, position.z - cam.z);
		}

	}
}
