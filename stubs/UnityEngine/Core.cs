// Stand-in for Unity's saved settings, time, maths and vector types.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Settings kept in memory for the run; saved lists them all for the host.
	/// </summary>
	public static class PlayerPrefs {
		/// <summary>
		/// Settings stay in memory for the run only, unlike Unity, which saves them between runs.
		/// </summary>
		public static readonly SortedDictionary<string, object> saved = new SortedDictionary<string, object> ();

		public static int GetInt (string key) {
			return saved.TryGetValue (key, out object value) && value is int i ? i : 0;
		}

		public static void SetInt (string key, int value) {
			saved [key] = value;
		}

		public static string GetString (string key) {
			return saved.TryGetValue (key, out object value) && value is string s ? s : "";
		}

		public static void SetString (string key, string value) {
			saved [key] = value;
		}

		public static void DeleteKey (string key) {
			saved.Remove (key);
		}
	}

	public static class Time {
		public static float timeScale = 1;

		/// <summary>
		/// Always timeScale/60, unlike Unity, where it is the measured frame time, or the fixed
		/// step inside FixedUpdate.
		/// </summary>
		public static float deltaTime {
			get { return timeScale / 60f; }
		}
	}

	public static class Mathf {
		public static int Abs (int value) {
			return System.Math.Abs (value);
		}

		public static float Abs (float value) {
			return System.Math.Abs (value);
		}

		/// <summary>
		/// System.Math.Clamp throws when min exceeds max, where Unity's Mathf.Clamp returns a
		/// value.
		/// </summary>
		public static float Clamp (float value, float min, float max) {
			return System.Math.Clamp (value, min, max);
		}

		/// <summary>Where value lies from a to b, as 0 to 1, clamped.</summary>
		public static float InverseLerp (float a, float b, float value) {
			return Clamp ((value - a) / (b - a), 0, 1);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>The upper bound is excluded.</summary>
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2 (v.x, v.y);
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		/// <summary>Moves current towards target by at most maxDistanceDelta.</summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float length = (float)System.Math.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
			if (length <= maxDistanceDelta) {
				return target;
			}
			float k = maxDistanceDelta / length;
			return new Vector3 (current.x + d.x * k, current.y + d.y * k, current.z + d.z * k);
		}
	}

	public struct Quaternion {
		public static readonly Quaternion identity = new Quaternion ();
	}
}
