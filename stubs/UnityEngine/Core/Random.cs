// Stand-in for UnityEngine.Random (Unity engine, not available here): deterministic random numbers from System.Random, seeded by InitState (seed 0 after Engine.Reset).
using System;

namespace UnityEngine
{
	public static class Random
	{
		static System.Random s_Random = new System.Random(0);
		static int s_Seed;

		internal static void Reset() { InitState(0); }

		public static void InitState(int seed) { s_Seed = seed; s_Random = new System.Random(seed); }
		[Obsolete] public static int seed { get { return s_Seed; } set { InitState(value); } }

		public static float value { get { return (float)s_Random.NextDouble(); } }

		public static float Range(float minInclusive, float maxInclusive)
		{
			return minInclusive + (float)s_Random.NextDouble() * (maxInclusive - minInclusive);
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (maxExclusive <= minInclusive) return minInclusive;
			return s_Random.Next(minInclusive, maxExclusive);
		}

		public static Vector2 insideUnitCircle
		{
			get
			{
				double a = s_Random.NextDouble() * Math.PI * 2, r = Math.Sqrt(s_Random.NextDouble());
				return new Vector2((float)(Math.Cos(a) * r), (float)(Math.Sin(a) * r));
			}
		}
		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 v;
				do v = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f)); while (v.sqrMagnitude > 1f);
				return v;
			}
		}
		public static Quaternion rotation { get { return Quaternion.Euler(Range(0f, 360f), Range(0f, 360f), Range(0f, 360f)); } }
	}
}
