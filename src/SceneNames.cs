/// <summary>
/// The game's scenes; a tag's name is both the scene's name and the tag of the coroutines that
/// belong to that scene.
/// </summary>
public static class SceneNames
{
	public enum CoroutineTag
	{
		SceneInit,
		SceneDev
	}

	public static string GetName(CoroutineTag tag)
	{
		return tag.ToString();
	}

	public static string StringValue(this CoroutineTag tag)
	{
		return GetName(tag);
	}
}
