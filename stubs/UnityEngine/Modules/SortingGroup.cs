// Stand-in for UnityEngine.Rendering.SortingGroup (Unity engine, not available here): keeps its sorting order; nothing is drawn. The game only names the namespace.
namespace UnityEngine.Rendering
{
	public sealed class SortingGroup : Behaviour
	{
		public int sortingOrder { get; set; }
	}
}
