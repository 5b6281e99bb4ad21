// Stand-in for Unity: the value types and maths that the scripts use (Vector2, Vector3,
// Quaternion, Color, Mathf, Random, Time), written plainly; not Unity itself.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 one { get { return new Vector2(1f, 1f); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0f); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return $"({x:0.##}, {y:0.##})"; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 step = target - current;
			float distance = step.magnitude;
			if (distance <= maxDistanceDelta || distance == 0f) return target;
			return current + step * (maxDistanceDelta / distance);
		}
		public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
	}

	// Keeps its Euler angles only: enough for identity, copying and eulerAngles.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		/// <summary>
		/// Identity is the all-zero default here, whereas in Unity the default Quaternion is all
		/// zeros and identity is (0, 0, 0, 1).
		/// </summary>
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f, 1f); } }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180.0);
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		public static void InitState(int seed) { generator = new System.Random(seed); }
		// The maximum is excluded for ints and included for floats, as in Unity.
		public static int Range(int min, int max) { return max <= min ? min : generator.Next(min, max); }
		public static float Range(float min, float max) { return min + (float)generator.NextDouble() * (max - min); }
	}

	public static class Time
	{
		/// <summary>
		/// Comes from Host.FrameStep, unlike Unity, where deltaTime is the measured length of the
		/// last frame.
		/// </summary>
		public static float deltaTime { get { return StandIn.Host.FrameStep; } }
	}
}
