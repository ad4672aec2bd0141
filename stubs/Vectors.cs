// Stand-in for Unity's value types (UnityEngine): Vector2, Vector3, Vector4, Color and Mathf,
// with only the members that the scripts in src/ use.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		// As in Unity, two vectors are equal when they are closer than 1e-5.
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			return SquaredLength(a - b) < 1e-10f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		private static float SquaredLength(Vector3 vector)
		{
			return vector.x * vector.x + vector.y * vector.y + vector.z * vector.z;
		}

		// Moves current towards target by at most maxDistanceDelta; returns target itself once within reach.
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 toTarget = target - current;
			float distance = (float)Math.Sqrt(SquaredLength(toTarget));
			if (distance <= maxDistanceDelta || distance == 0)
			{
				return target;
			}
			float part = maxDistanceDelta / distance;
			return new Vector3(current.x + toTarget.x * part, current.y + toTarget.y * part, current.z + toTarget.z * part);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 vector && x == vector.x && y == vector.y && z == vector.z;
		}

		public override int GetHashCode()
		{
			return HashCode.Combine(x, y, z);
		}

		/// <summary>
		/// Unlike Unity, which rounds each component to a fixed number of decimals, this stub
		/// prints the components in full.
		/// </summary>
		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static implicit operator Color(Vector4 vector)
		{
			return new Color(vector.x, vector.y, vector.z, vector.w);
		}
	}

	public static class Mathf
	{
		public static float Abs(float value)
		{
			return Math.Abs(value);
		}

		public static float Sqrt(float value)
		{
			return (float)Math.Sqrt(value);
		}

		public static float Pow(float value, float power)
		{
			return (float)Math.Pow(value, power);
		}
	}
}
