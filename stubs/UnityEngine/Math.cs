// Stand-in for Unity's math and value types (UnityEngine): a plain replacement, not the Unity engine.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public Vector3(float x, float y) { this.x = x; this.y = y; z = 0; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 right => new Vector3(1, 0, 0);

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public float sqrMagnitude => x * x + y * y + z * z;
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 Scale(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = d.magnitude;
			if (dist <= maxDistanceDelta || dist == 0f) return target;
			return current + d / dist * maxDistanceDelta;
		}

		/// <summary>
		/// Unlike Unity, which returns the target and zeroes the velocity when a step would pass
		/// the target, this stub has no overshoot check, so the result can go past the target.
		/// </summary>
		public static Vector3 SmoothDamp(Vector3 current, Vector3 target, ref Vector3 currentVelocity, float smoothTime)
		{
			// Critically damped spring, as Unity's SmoothDamp, without a speed cap.
			smoothTime = Math.Max(0.0001f, smoothTime);
			float omega = 2f / smoothTime;
			float dt = Time.deltaTime;
			float k = omega * dt;
			float exp = 1f / (1f + k + 0.48f * k * k + 0.235f * k * k * k);
			Vector3 change = current - target;
			Vector3 temp = (currentVelocity + change * omega) * dt;
			currentVelocity = (currentVelocity - temp * omega) * exp;
			return target + (change + temp) * exp;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public static bool operator ==(Vector3 a, Vector3 b) => (a - b).sqrMagnitude < 1e-10f;
		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals(object o) => o is Vector3 v && v == this;
		public override int GetHashCode() => HashCode.Combine(x, y, z);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float h = degrees * Mathf.Deg2Rad * 0.5f;
			float s = (float)Math.Sin(h);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, (float)Math.Cos(h));
		}

		// Unity applies z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Axis(Vector3.up, y) * Axis(Vector3.right, x) * Axis(Vector3.forward, z);
		public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

		public Vector3 eulerAngles
		{
			get
			{
				float sinp = Mathf.Clamp(2f * (w * x - y * z), -1f, 1f);
				float pitch = (float)Math.Asin(sinp) * Mathf.Rad2Deg;
				float yaw = (float)Math.Atan2(2f * (w * y + x * z), 1f - 2f * (x * x + y * y)) * Mathf.Rad2Deg;
				float roll = (float)Math.Atan2(2f * (w * z + x * y), 1f - 2f * (x * x + z * z)) * Mathf.Rad2Deg;
				return new Vector3(Wrap(pitch), Wrap(yaw), Wrap(roll));
			}
			set { this = Euler(value.x, value.y, value.z); }
		}

		static float Wrap(float a) { a %= 360f; if (a < 0) a += 360f; return a; }

		public static Quaternion LookRotation(Vector3 forward) => LookRotation(forward, Vector3.up);

		/// <summary>
		/// The up argument is ignored here: the result has zero roll and is built only from the yaw
		/// and pitch of forward. Unity instead uses up to set the roll.
		/// </summary>
		public static Quaternion LookRotation(Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			if (f.sqrMagnitude < 1e-10f) return identity;
			float yaw = (float)Math.Atan2(f.x, f.z) * Mathf.Rad2Deg;
			float pitch = (float)Math.Asin(Mathf.Clamp(-f.y, -1f, 1f)) * Mathf.Rad2Deg;
			return Euler(pitch, yaw, 0f);
		}

		public static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		/// <summary>
		/// This stub blends the four components linearly and then normalizes them. The angle
		/// therefore does not change at a constant rate as t goes from 0 to 1, unlike Unity's
		/// Slerp, which moves along the arc at constant angular speed.
		/// </summary>
		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (dot < 0) { b = new Quaternion(-b.x, -b.y, -b.z, -b.w); dot = -dot; }
			Quaternion r = new Quaternion(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t, a.w + (b.w - a.w) * t);
			float m = (float)Math.Sqrt(r.x * r.x + r.y * r.y + r.z * r.z + r.w * r.w);
			return new Quaternion(r.x / m, r.y / m, r.z / m, r.w / m);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Vector3.Cross(u, v) * 2f;
			return v + t * q.w + Vector3.Cross(u, t);
		}

		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00}, {w:0.00})";
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;
		public const float Deg2Rad = PI / 180f;
		public const float Rad2Deg = 180f / PI;

		public static float Abs(float f) => Math.Abs(f);
		public static int CeilToInt(float f) => (int)Math.Ceiling(f);
		public static float Clamp(float v, float min, float max) => v < min ? min : v > max ? max : v;
		public static int Clamp(int v, int min, int max) => v < min ? min : v > max ? max : v;
		public static float Clamp01(float v) => Clamp(v, 0f, 1f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);

		public static float MoveTowards(float current, float target, float maxDelta)
		{
			if (Math.Abs(target - current) <= maxDelta) return target;
			return current + Math.Sign(target - current) * maxDelta;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }

		public static Color red => new Color(1, 0, 0);
		public static Color green => new Color(0, 1, 0);
		public static Color white => new Color(1, 1, 1);
		public static Color black => new Color(0, 0, 0);
		public static Color yellow => new Color(1, 0.92f, 0.016f);
		public override string ToString() => $"RGBA({r:0.000}, {g:0.000}, {b:0.000}, {a:0.000})";
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public override string ToString() => $"(x:{x:0.00}, y:{y:0.00}, width:{width:0.00}, height:{height:0.00})";
	}

	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) => origin + direction * distance;
	}

	public static class Random
	{
		/// <summary>
		/// The generator is seeded with 0, so each run gives the same sequence until InitState is
		/// called. Unity seeds its generator differently on each run.
		/// </summary>
		static System.Random rng = new System.Random(0);

		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static float value => (float)rng.NextDouble();
		public static int Range(int min, int max) => max <= min ? min : rng.Next(min, max);
		public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>
	/// These members count up from 0 in the order listed, so their numeric values do not match
	/// Unity's KeyCode. In Unity, for example, A is 97 and Backspace is 8, so an int cast to or
	/// from KeyCode gives other keys here.
	/// </summary>
	public enum KeyCode
	{
		None, Backspace, Tab, Return, Escape, Space,
		A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		UpArrow, DownArrow, RightArrow, LeftArrow, Mouse0, Mouse1
	}
}
