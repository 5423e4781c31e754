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

		public static float Range(float minInclusive, float maxInclusive)
		{
			return minInclusive + (float)s_Random.NextDouble() * (maxInclusive - minInclusive);
		}

		public static int Range(int minInclusive, int maxExclusive)
		{
			if (maxExclusive <= minInclusive) return minInclusive;
			return s_Random.Next(minInclusive, maxExclusive);
		}
	}
}
