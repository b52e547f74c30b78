// Stand-in for the Unity engine (not Unity's code): box colliders, axis-aligned around their transform, and raycasts.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		/// <summary>
		/// Min and Max ignore rotation, so a turned object's box keeps its world-axis extent, while
		/// a Unity BoxCollider turns with its object.
		/// </summary>
		internal Vector3 Min { get { return transform.position + center - size / 2f; } }
		internal Vector3 Max { get { return transform.position + center + size / 2f; } }

		internal static bool Overlap(Vector3 a, Vector3 b, Vector3 c, Vector3 d)
		{
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		/// <summary>Distance along the ray to where it enters the box, or -1 when it misses or starts inside.</summary>
		internal float Enter(Ray ray)
		{
			Vector3 lo = Min, hi = Max;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			if (!Slab(ray.origin.x, ray.direction.x, lo.x, hi.x, ref near, ref far)
				|| !Slab(ray.origin.y, ray.direction.y, lo.y, hi.y, ref near, ref far)
				|| !Slab(ray.origin.z, ray.direction.z, lo.z, hi.z, ref near, ref far)) return -1f;
			return near <= far && near >= 0f ? near : -1f;
		}

		static bool Slab(float o, float d, float lo, float hi, ref float near, ref float far)
		{
			if (Math.Abs(d) < 1e-6f) return o >= lo && o <= hi;
			float t1 = (lo - o) / d, t2 = (hi - o) / d;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return true;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (var col in Engine.Colliders())
			{
				float t = col.Enter(ray);
				if (t >= 0f && t <= maxDistance && t < best)
				{
					best = t;
					hitInfo = new RaycastHit { collider = col, distance = t, point = ray.origin + ray.direction * t };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}
	}
}
