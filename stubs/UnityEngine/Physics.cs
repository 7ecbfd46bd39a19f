// Stand-in for Unity's physics, plain: sphere and box colliders, OverlapSphere, Raycast, trigger enter events, layers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		internal float Scale { get { Vector3 s = transform.localScale; for (Transform p = transform.parent; p != null; p = p.parent) s = Vector3.Scale(s, p.localScale); return Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); } }
		internal Vector3 WorldCenter { get { return transform.TransformPoint(center); } }
		// The point of the collider nearest to p.
		internal virtual Vector3 Closest(Vector3 p) { return WorldCenter; }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		float Radius { get { return radius * Scale; } }
		internal override Vector3 Closest(Vector3 p)
		{
			Vector3 d = p - WorldCenter;
			return d.magnitude <= Radius ? p : WorldCenter + d.normalized * Radius;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Closest(Vector3 p)
		{
			Quaternion inv = Quaternion.Inverse(transform.rotation);
			Vector3 half = Vector3.Scale(size, transform.localScale) * 0.5f * (Scale / Math.Max(1e-5f, Math.Max(Math.Abs(transform.localScale.x), Math.Max(Math.Abs(transform.localScale.y), Math.Abs(transform.localScale.z)))));
			Vector3 l = inv * (p - WorldCenter);
			l = new Vector3(Mathf.Clamp(l.x, -Math.Abs(half.x), Math.Abs(half.x)), Mathf.Clamp(l.y, -Math.Abs(half.y), Math.Abs(half.y)), Mathf.Clamp(l.z, -Math.Abs(half.z), Math.Abs(half.z)));
			return WorldCenter + transform.rotation * l;
		}
	}

	/// <summary>
	/// Nothing moves a Rigidbody here and isKinematic is never read, while Unity simulates gravity
	/// and collisions for a non-kinematic body.
	/// </summary>
	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
		public Vector3 GetPoint(float distance) { return origin + direction * distance; }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		static List<Collider> Colliders()
		{
			return Engine.Live().Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled && !c.destroyed).ToList();
		}

		static bool Overlap(Collider c, Vector3 p, float r) { return (c.Closest(p) - p).magnitude <= r; }

		public static Collider[] OverlapSphere(Vector3 position, float radius)
		{
			return Colliders().Where(c => Overlap(c, position, radius)).ToArray();
		}

		public static bool Raycast(Ray ray, out RaycastHit hit) { return Raycast(ray, out hit, float.MaxValue); }
		/// <summary>
		/// Layers are not checked here, so colliders on Ignore Raycast are hit too, unlike with
		/// Unity's default raycast mask.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
		{
			hit = new RaycastHit { distance = float.MaxValue };
			foreach (Collider c in Colliders())
			{
				// The ray's point nearest the collider's centre must lie inside the collider.
				float t = Math.Max(0f, Vector3.Dot(c.WorldCenter - ray.origin, ray.direction));
				Vector3 p = ray.GetPoint(t);
				if ((c.Closest(p) - p).magnitude <= 0.001f && t <= maxDistance && t < hit.distance)
					hit = new RaycastHit { collider = c, distance = t };
			}
			return hit.collider != null;
		}

		// Each frame: OnTriggerEnter once to both sides when a trigger starts to overlap another collider of an unrelated object.
		internal static void Triggers(HashSet<long> touching)
		{
			List<Collider> all = Colliders();
			HashSet<long> now = new HashSet<long>();
			List<KeyValuePair<Collider, Collider>> entered = new List<KeyValuePair<Collider, Collider>>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					Collider a = all[i], b = all[j];
					if (!(a.isTrigger || b.isTrigger) || Related(a.transform, b.transform)) continue;
					Vector3 pa = a.Closest(b.WorldCenter), pb = b.Closest(pa);
					if ((pa - pb).magnitude > 0.001f && (a.Closest(pb) - pb).magnitude > 0.001f) continue;
					long key = ((long)a.GetHashCode() << 32) ^ (uint)b.GetHashCode();
					now.Add(key);
					if (!touching.Contains(key)) entered.Add(new KeyValuePair<Collider, Collider>(a, b));
				}
			touching.Clear();
			touching.UnionWith(now);
			foreach (KeyValuePair<Collider, Collider> p in entered)
			{
				if (p.Key.gameObject.activeInHierarchy && p.Value.gameObject.activeInHierarchy) p.Key.gameObject.SendMessage("OnTriggerEnter", p.Value);
				if (p.Key.gameObject.activeInHierarchy && p.Value.gameObject.activeInHierarchy) p.Value.gameObject.SendMessage("OnTriggerEnter", p.Key);
			}
		}

		static bool Related(Transform a, Transform b)
		{
			for (Transform t = a; t != null; t = t.parent) if (t == b) return true;
			for (Transform t = b; t != null; t = t.parent) if (t == a) return true;
			return false;
		}
	}

	public static class LayerMask
	{
		/// <summary>
		/// The names come from a fixed table here, while Unity reads them from the project's tag
		/// and layer settings.
		/// </summary>
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Enemy", "EnemyAir", "Ally", "Player" };
		public static int NameToLayer(string name) { return Array.IndexOf(names, name); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }
	}
}
