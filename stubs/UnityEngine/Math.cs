// Plain stand-in of the Unity engine (not Unity's code): vectors, rotations and colours.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3 (0, 0, 1);
		public float magnitude => (float)Math.Sqrt (x * x + y * y + z * z);

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator * (Vector3 a, float d) => new Vector3 (a.x * d, a.y * d, a.z * d);
		public static Vector3 operator * (float d, Vector3 a) => a * d;

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	/// <summary>A rotation kept as Euler angles in degrees, applied in Unity's order: z, then x, then y.</summary>
	public struct Quaternion
	{
		/// <summary>
		/// This stub keeps the angles as a plain field, so they read back exactly as set, e.g. -30
		/// stays -30. Unity stores a quaternion and returns eulerAngles in the range 0 to 360,
		/// giving 330.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (x, y, z) };
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			double rad = Math.PI / 180;
			double cx = Math.Cos (q.eulerAngles.x * rad), sx = Math.Sin (q.eulerAngles.x * rad);
			double cy = Math.Cos (q.eulerAngles.y * rad), sy = Math.Sin (q.eulerAngles.y * rad);
			double cz = Math.Cos (q.eulerAngles.z * rad), sz = Math.Sin (q.eulerAngles.z * rad);
			double x1 = v.x * cz - v.y * sz, y1 = v.x * sz + v.y * cz;
			double y2 = y1 * cx - v.z * sx, z2 = y1 * sx + v.z * cx;
			return new Vector3 ((float)(x1 * cy + z2 * sy), (float)y2, (float)(z2 * cy - x1 * sy));
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color green => new Color { g = 1, a = 1 };
	}
}
