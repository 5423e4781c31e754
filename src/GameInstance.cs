/*
 * Once the component starts, asks for the scene chosen in the inspector to be loaded.
 */
using UnityEngine;

public class GameInstance : MonoBehaviour
{
    [SerializeField]
	[Header("SCENE CONFIG")]
	private SceneNames.CoroutineTag sceneID;

	private void Start()
	{
		LoadingManagerExtensions.LoadScene(this, sceneID);
	}
}
