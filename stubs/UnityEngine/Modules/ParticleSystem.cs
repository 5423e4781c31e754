// Stand-in for UnityEngine.ParticleSystem (Unity engine, not available here): keeps whether it plays and its start colour; no particles are made.
namespace UnityEngine
{
	public sealed class ParticleSystem : Component
	{
		public struct MinMaxGradient
		{
			public Color color;

			public MinMaxGradient(Color color) { this.color = color; }

			public static implicit operator MinMaxGradient(Color color) { return new MinMaxGradient(color); }
		}

		/// <summary>Writing through a copy changes the system itself, as in Unity.</summary>
		public struct MainModule
		{
			readonly ParticleSystem m_System;

			internal MainModule(ParticleSystem system) { m_System = system; }

			public MinMaxGradient startColor
			{
				get { return m_System.m_StartColor; }
				set { m_System.m_StartColor = value; }
			}
		}

		[SerializeField] MinMaxGradient m_StartColor = new MinMaxGradient(Color.white);
		bool m_Playing;

		public MainModule main { get { return new MainModule(this); } }

		public bool isPlaying { get { return m_Playing; } }

		public void Play() { m_Playing = true; }

		public void Stop() { m_Playing = false; }
	}
}
