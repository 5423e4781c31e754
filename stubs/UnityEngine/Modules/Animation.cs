// Stand-in for UnityEngine.Animator, Animation and AnimationClip (Unity engine, not available here): they keep the state or clip last played; nothing moves.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
	}

	public class Animator : Behaviour
	{
		string m_State;

		public void Play(string stateName)
		{
			m_State = stateName;
		}
	}

	public sealed class Animation : Behaviour
	{
		string m_Playing;

		/// <summary>Plays the named clip; false (nothing played) for a null name.</summary>
		public bool Play(string animation)
		{
			if (animation == null) return false;
			m_Playing = animation;
			return true;
		}
	}
}
