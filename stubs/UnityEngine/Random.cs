// Stand-in for Unity's Random: random numbers from one seedable generator.
namespace UnityEngine {

	public static class Random {

		private static System.Random generator = new System.Random();

		/// <summary>Restarts the sequence from seed, so that a run can be repeated.</summary>
		public static void InitState (int seed) {
			generator = new System.Random(seed);
		}

		/// <summary>An int in [min, max); min when max is not above it.</summary>
		public static int Range (int min, int max) {
			return max > min ? generator.Next(min, max) : min;
		}

		/// <summary>A float in [min, max], both ends included.</summary>
		public static float Range (float min, float max) {
			return min + (max - min) * value;
		}

		/// <summary>A float in [0, 1], both ends included.</summary>
		public static float value {
			get { return (float)(generator.Next(int.MaxValue) / (double)(int.MaxValue - 1)); }
		}
	}
}
