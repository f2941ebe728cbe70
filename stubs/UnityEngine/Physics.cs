// Stand-in for Unity's physics (colliders, rigidbodies, raycasts, trigger and collision messages): a plain
// replacement with axis-aligned boxes and spheres, not the Unity engine's physics.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

		internal virtual void Bounds(out Vector3 min, out Vector3 max) { min = max = transform.position; }
		internal virtual Vector3 Center => transform.position;
		internal virtual float Radius => -1f;

		internal bool Overlaps(Collider o)
		{
			if (Radius >= 0 && o.Radius >= 0) return Vector3.Distance(Center, o.Center) <= Radius + o.Radius;
			if (Radius >= 0 || o.Radius >= 0)
			{
				Collider s = Radius >= 0 ? this : o, b = Radius >= 0 ? o : this;
				b.Bounds(out Vector3 mn, out Vector3 mx);
				Vector3 c = s.Center;
				Vector3 p = new Vector3(Mathf.Clamp(c.x, mn.x, mx.x), Mathf.Clamp(c.y, mn.y, mx.y), Mathf.Clamp(c.z, mn.z, mx.z));
				return Vector3.Distance(p, c) <= s.Radius;
			}
			Bounds(out Vector3 a0, out Vector3 a1);
			o.Bounds(out Vector3 b0, out Vector3 b1);
			return a0.x <= b1.x && a1.x >= b0.x && a0.y <= b1.y && a1.y >= b0.y && a0.z <= b1.z && a1.z >= b0.z;
		}

		internal bool Raycast(Ray ray, float maxDistance, out float distance)
		{
			distance = 0f;
			if (Radius >= 0)
			{
				Vector3 oc = ray.origin - Center;
				float b = Vector3.Dot(oc, ray.direction), c = oc.sqrMagnitude - Radius * Radius;
				float disc = b * b - c;
				// As in Unity, a collider that the ray starts inside is not hit.
				if (disc < 0 || c <= 0) return false;
				float t = -b - (float)Math.Sqrt(disc);
				distance = t;
				return t >= 0 && t <= maxDistance;
			}
			Bounds(out Vector3 mn, out Vector3 mx);
			Vector3 p = ray.origin;
			if (p.x >= mn.x && p.x <= mx.x && p.y >= mn.y && p.y <= mx.y && p.z >= mn.z && p.z <= mx.z) return false;
			float tmin = 0f, tmax = maxDistance;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] lo = { mn.x, mn.y, mn.z }, hi = { mx.x, mx.y, mx.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f) { if (o[i] < lo[i] || o[i] > hi[i]) return false; continue; }
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
				if (tmin > tmax) return false;
			}
			distance = tmin;
			return true;
		}

		protected void BoxBounds(Vector3 center, Vector3 size, out Vector3 min, out Vector3 max)
		{
			min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
			max = -min;
			for (int i = 0; i < 8; i++)
			{
				Vector3 corner = center + Vector3.Scale(size * 0.5f, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1));
				Vector3 w = transform.TransformPoint(corner);
				min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), Math.Min(min.z, w.z));
				max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), Math.Max(max.z, w.z));
			}
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public Vector3 size { get; set; } = Vector3.one;
		internal override void Bounds(out Vector3 min, out Vector3 max) => BoxBounds(center, size, out min, out max);
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		internal override Vector3 Center => transform.TransformPoint(center);
		internal override float Radius { get { Vector3 s = transform.lossyScale; return radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal override void Bounds(out Vector3 min, out Vector3 max) { Vector3 r = new Vector3(Radius, Radius, Radius); min = Center - r; max = Center + r; }
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center { get; set; } = Vector3.zero;
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public int direction { get; set; } = 1;

		internal override void Bounds(out Vector3 min, out Vector3 max)
		{
			float d = radius * 2f, h = Math.Max(height, d);
			// Unity's CapsuleCollider has rounded ends, but this stub overlaps and raycasts the
			// capsule as a box of its radius and height, so a box corner counts as a hit.
			BoxBounds(center, new Vector3(direction == 0 ? h : d, direction == 1 ? h : d, direction == 2 ? h : d), out min, out max);
		}
	}

	public class MeshCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
		/// <summary>
		/// Unity's MeshCollider takes its shape from a mesh, but this stub uses a box of size
		/// centred on the object's origin.
		/// </summary>
		internal override void Bounds(out Vector3 min, out Vector3 max) => BoxBounds(Vector3.zero, size, out min, out max);
	}

	/// <summary>Moves by its velocity each frame; AddForce changes the velocity as a physics step of
	/// Time.fixedDeltaTime does. The stand-in has no gravity.</summary>
	public sealed class Rigidbody : Component
	{
		public bool isKinematic { get; set; }
		public bool freezeRotation { get; set; }
		public bool useGravity { get; set; }
		public float mass { get; set; } = 1f;
		public Vector3 velocity { get; set; }

		public void AddForce(Vector3 force) => velocity += force / mass * Time.fixedDeltaTime;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject => collider.gameObject;
		public Transform transform => collider.transform;
		public Rigidbody rigidbody => collider.attachedRigidbody;
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get; internal set; }
		public Transform transform => collider != null ? collider.transform : null;
		public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
	}

	public static class Physics
	{
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static List<Collider> Live() => Engine.LiveObjects().Where(g => g.activeInHierarchy)
			.SelectMany(g => g.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();

		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray.origin, ray.direction, out hitInfo, float.PositiveInfinity);
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) => Raycast(ray.origin, ray.direction, out hitInfo, maxDistance);

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			var ray = new Ray(origin, direction);
			hitInfo = default;
			float best = float.PositiveInfinity;
			foreach (Collider c in Live())
				if (c.Raycast(ray, maxDistance, out float d) && d < best)
				{
					best = d;
					// Unity reports the surface normal at the hit point, but this stub always
					// gives the reversed ray direction.
					hitInfo = new RaycastHit { point = ray.GetPoint(d), distance = d, collider = c, normal = -ray.direction };
				}
			return hitInfo.collider != null;
		}

		internal static void Reset() => touching.Clear();

		internal static void Step()
		{
			foreach (Rigidbody rb in Engine.LiveObjects().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody>()).ToList())
				if (!rb.isKinematic && rb.velocity != Vector3.zero) rb.transform.position += rb.velocity * Time.deltaTime;
			List<Collider> all = Live();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (a.gameObject == b.gameObject) continue;
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if (ra != null && ra == rb) continue;
					// Unity sends trigger messages only when one of the colliders has a Rigidbody,
					// but this stub also sends them between two triggers without one.
					if (!a.isTrigger && !b.isTrigger && ra == null && rb == null) continue;
					if (!a.Overlaps(b)) continue;
					now.Add((a, b));
					bool entered = !touching.Contains((a, b));
					if (a.isTrigger || b.isTrigger)
					{
						string msg = entered ? "OnTriggerEnter" : "OnTriggerStay";
						Tell(a, msg, b);
						Tell(b, msg, a);
					}
					else if (entered)
					{
						// Only OnCollisionEnter is sent, while Unity also sends OnCollisionStay
						// and OnCollisionExit.
						Tell(a, "OnCollisionEnter", new Collision { collider = b });
						Tell(b, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			foreach (var (a, b) in touching.Where(p => !now.Contains(p) && (p.Item1.isTrigger || p.Item2.isTrigger)).ToList())
			{
				if (a) Tell(a, "OnTriggerExit", b);
				if (b) Tell(b, "OnTriggerExit", a);
			}
			touching = now;
		}

		// As in Unity, the message goes to the collider's object and to the object of its rigidbody.
		static void Tell(Collider c, string message, object arg)
		{
			Engine.Send(c.gameObject, message, arg);
			Rigidbody rb = c.attachedRigidbody;
			if (rb != null && rb.gameObject != c.gameObject) Engine.Send(rb.gameObject, message, arg);
		}
	}
}
