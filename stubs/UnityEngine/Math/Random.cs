// Stand-in for UnityEngine.Random (the engine is not in the repository): seedable random numbers on one shared System.Random.
namespace UnityEngine
{
	public static class Random
	{
		static readonly object gate = new object();
		static int currentSeed = System.Environment.TickCount;
		static System.Random rng = new System.Random(currentSeed);

		public static void InitState(int newSeed) { lock (gate) { currentSeed = newSeed; rng = new System.Random(newSeed); } }

		// In [0, 1], both ends included.
		public static float value { get { lock (gate) return (float)(rng.Next() / (double)(int.MaxValue - 1)); } }

		// In [min, max], both ends included.
		public static float Range(float min, float max) => min + (max - min) * value;

		// In [min, max), max excluded; min when they are equal; in (max, min] when max < min.
		public static int Range(int min, int max)
		{
			long span = (long)max - min;
			if (span == 0) return min;
			lock (gate) return span > 0 ? (int)(min + rng.NextInt64(span)) : (int)(min - rng.NextInt64(-span));
		}
	}
}
