// Stand-in for UnityEngine.AudioSource and AudioClip (Unity engine, not available here): a source keeps its clip, volume, mute and loop flags, and plays (isPlaying) from Play until Stop; no sound is made.
namespace UnityEngine
{
	public sealed class AudioClip : Object
	{
		AudioClip() { }
	}

	public sealed class AudioSource : Behaviour
	{
		[SerializeField] AudioClip m_Clip;
		[SerializeField] float m_Volume = 1f;
		[SerializeField] bool m_Mute;
		[SerializeField] bool m_Loop;
		bool m_Playing;

		public AudioClip clip
		{
			get { return m_Clip; }
			set { m_Clip = value; }
		}

		/// <summary>Clamped to 0..1 as in Unity.</summary>
		public float volume
		{
			get { return m_Volume; }
			set { m_Volume = Mathf.Clamp01(value); }
		}

		public bool mute
		{
			get { return m_Mute; }
			set { m_Mute = value; }
		}

		public bool loop
		{
			get { return m_Loop; }
			set { m_Loop = value; }
		}

		public bool isPlaying
		{
			get { return m_Playing && isActiveAndEnabled; }
		}

		/// <summary>Starts the clip; with no clip nothing plays, and a disabled source only warns, as in Unity.</summary>
		public void Play()
		{
			if (!isActiveAndEnabled)
			{
				Debug.LogWarning("Can not play a disabled audio source");
				return;
			}
			m_Playing = m_Clip != null;
		}

		public void Stop()
		{
			m_Playing = false;
		}

		/// <summary>A one-shot sounds over whatever plays and leaves clip and isPlaying as they are; nothing is heard.</summary>
		public void PlayOneShot(AudioClip clip)
		{
		}
	}
}
