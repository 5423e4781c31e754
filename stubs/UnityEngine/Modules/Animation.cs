// Stand-in for UnityEngine.Animator, AnimatorStateInfo, Animation and AnimationClip (Unity engine, not available here): they keep the state or clip last played; nothing moves.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
	}

	public struct AnimatorStateInfo
	{
		internal string m_Name;

		public bool IsName(string name) { return m_Name != null && m_Name == name; }
	}

	public class Animator : Behaviour
	{
		string m_State;

		public void Play(string stateName)
		{
			m_State = stateName;
		}

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { m_Name = m_State };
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

		public bool IsPlaying(string name)
		{
			return m_Playing != null && m_Playing == name;
		}
	}
}
