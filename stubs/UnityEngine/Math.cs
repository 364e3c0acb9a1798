// Stand-in for the Unity engine: vectors, rotations, maths, random numbers and colours as Unity
// defines them, with only the members that the game's scripts call.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 up { get { return new Vector2(0f, 1f); } }
		public static Vector2 zero { get { return new Vector2(0f, 0f); } }

		public static Vector2 operator *(Vector2 v, float d)
		{
			return new Vector2(v.x * d, v.y * d);
		}

		public static implicit operator Vector2(Vector3 v)
		{
			return new Vector2(v.x, v.y);
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0f);
		}

		/// <summary>
		/// t is clamped to 0 to 1.
		/// </summary>
		public static Vector2 Lerp(Vector2 a, Vector2 b, float t)
		{
			t = System.Math.Clamp(t, 0f, 1f);
			return new Vector2(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3(0f, 0f, 1f); } }

		public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

		/// <summary>
		/// A rotation of angle degrees about axis.
		/// </summary>
		public static Quaternion AngleAxis(float angle, Vector3 axis)
		{
			double half = angle * System.Math.PI / 360.0;
			float s = (float)(System.Math.Sin(half) / axis.magnitude);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)System.Math.Cos(half));
		}

		/// <summary>
		/// Spherical interpolation along the shorter arc; t is clamped to 0 to 1.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = System.Math.Clamp(t, 0f, 1f);
			double dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			double sign = dot < 0 ? -1 : 1;
			dot *= sign;
			double wa = 1 - t, wb = t;
			if (dot < 0.9995)
			{
				double theta = System.Math.Acos(dot);
				wa = System.Math.Sin((1 - t) * theta) / System.Math.Sin(theta);
				wb = System.Math.Sin(t * theta) / System.Math.Sin(theta);
			}
			wb *= sign;
			Quaternion q = new Quaternion((float)(a.x * wa + b.x * wb), (float)(a.y * wa + b.y * wb), (float)(a.z * wa + b.z * wb), (float)(a.w * wa + b.w * wb));
			float length = (float)System.Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / length, q.y / length, q.z / length, q.w / length);
		}
	}

	public static class Mathf
	{
		public const float Rad2Deg = (float)(180.0 / System.Math.PI);

		public static float Atan2(float y, float x)
		{
			return (float)System.Math.Atan2(y, x);
		}

		/// <summary>
		/// Halves round to the even number, as Unity's does.
		/// </summary>
		public static int RoundToInt(float f)
		{
			return (int)System.Math.Round(f);
		}
	}

	public static class Random
	{
		internal static System.Random source = new System.Random(0);

		/// <summary>
		/// From min up to max, max excluded; min when the range is empty.
		/// </summary>
		public static int Range(int min, int max)
		{
			return min < max ? source.Next(min, max) : min;
		}

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}

		public static float value { get { return (float)source.NextDouble(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red { get { return new Color(1f, 0f, 0f, 1f); } }
		public static Color green { get { return new Color(0f, 1f, 0f, 1f); } }
	}
}
