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

	/// <summary>The MEC tag of the coroutines that run in the scene.</summary>
	public static string CLAFBCEKNAK(CoroutineTag tag)
	{
		return GetName(tag);
	}

	public static string StringValue(this CoroutineTag tag)
	{
		return GetName(tag);
	}
}
