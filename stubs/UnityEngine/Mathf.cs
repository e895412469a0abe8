// Stand-in for Unity's Mathf: float maths in single precision, angles in radians unless named otherwise.
using System;

namespace UnityEngine {

	/// <summary>
	/// Holds only part of Unity's Mathf: members such as Round, Ceil, Atan2 and Epsilon are absent,
	/// so code that calls them does not compile against this stub.
	/// </summary>
	public struct Mathf {

		public const float PI = (float)Math.PI;
		public const float Infinity = float.PositiveInfinity;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs (float f) { return Math.Abs(f); }
		public static int Abs (int value) { return Math.Abs(value); }

		public static float Sign (float f) { return f >= 0f ? 1f : -1f; }

		public static float Sin (float f) { return (float)Math.Sin(f); }
		public static float Cos (float f) { return (float)Math.Cos(f); }
		public static float Tan (float f) { return (float)Math.Tan(f); }

		public static float Sqrt (float f) { return (float)Math.Sqrt(f); }
		public static float Pow (float f, float p) { return (float)Math.Pow(f, p); }

		public static float Floor (float f) { return (float)Math.Floor(f); }
		public static int FloorToInt (float f) { return (int)Math.Floor(f); }
		public static int CeilToInt (float f) { return (int)Math.Ceiling(f); }
		/// <summary>Rounds to the nearest integer, halves to the even one.</summary>
		public static int RoundToInt (float f) { return (int)Math.Round(f); }

		public static float Min (float a, float b) { return a < b ? a : b; }
		public static int Min (int a, int b) { return a < b ? a : b; }
		public static float Max (float a, float b) { return a > b ? a : b; }
		public static int Max (int a, int b) { return a > b ? a : b; }

		public static float Clamp (float value, float min, float max) {
			return value < min ? min : value > max ? max : value;
		}

		public static int Clamp (int value, int min, int max) {
			return value < min ? min : value > max ? max : value;
		}

		public static float Clamp01 (float value) { return Clamp(value, 0f, 1f); }

		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01(t); }

		public static float MoveTowards (float current, float target, float maxDelta) {
			if (Math.Abs(target - current) <= maxDelta)
				return target;
			return current + Sign(target - current) * maxDelta;
		}

		public static bool Approximately (float a, float b) {
			return Math.Abs(b - a) < Math.Max(1e-6f * Math.Max(Math.Abs(a), Math.Abs(b)), float.Epsilon * 8f);
		}

		/// <summary>Moves towards target like a critically damped spring that arrives in about smoothTime seconds, over this frame's Time.deltaTime.</summary>
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime) {
			float deltaTime = Time.deltaTime;
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float x = omega * deltaTime;
			float decay = 1f / (1f + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target;
			float temp = (currentVelocity + omega * change) * deltaTime;
			currentVelocity = (currentVelocity - omega * temp) * decay;
			float output = target + (change + temp) * decay;
			if ((target - current > 0f) == (output > target)) {
				output = target;
				currentVelocity = 0f;
			}
			return output;
		}
	}
}
