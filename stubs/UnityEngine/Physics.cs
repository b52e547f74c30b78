// Stand-in for the Unity engine (not Unity's code): box colliders, axis-aligned around their transform, and raycasts.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Min { get { return transform.position + center - size / 2f; } }
		internal Vector3 Max { get { return transform.position + center + size / 2f; } }

		internal bool Overlaps(Collider o)
		{
			Vector3 a = Min, b = Max, c = o.Min, d = o.Max;
			return a.x < d.x && c.x < b.x && a.y < d.y && c.y < b.y && a.z < d.z && c.z < b.z;
		}

		/// <summary>Distance along the ray to where it enters the box, or -1 when it misses or starts inside.</summary>
		internal float Enter(Ray ray)
		{
			Vector3 lo = Min, hi = Max;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] l = { lo.x, lo.y, lo.z }, h = { hi.x, hi.y, hi.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-6f)
				{
					if (o[i] < l[i] || o[i] > h[i]) return -1f;
					continue;
				}
				float t1 = (l[i] - o[i]) / d[i], t2 = (h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			return near <= far && near >= 0f ? near : -1f;
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (var o in Engine.objects)
				if (o.activeInHierarchy)
					foreach (var c in o.components)
						if (c is Collider col)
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
