// Plain stand-in of the Unity engine (not Unity's code): axis-aligned box colliders and the two ray
// queries the scripts make. Rigidbody keeps its flags only; nothing is simulated.
using System;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3 (1, 1, 1);

		internal Vector3 min => transform.position + center - size * 0.5f;
		internal Vector3 max => transform.position + center + size * 0.5f;

		internal bool Contains (Vector3 p)
		{
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y && p.z >= min.z && p.z <= max.z;
		}

		internal bool Overlaps (BoxCollider other)
		{
			return min.x < other.max.x && other.min.x < max.x && min.y < other.max.y && other.min.y < max.y
				&& min.z < other.max.z && other.min.z < max.z;
		}

		/// <summary>Distance along the unit direction at which the ray enters the box, or infinity.</summary>
		internal float Enter (Vector3 origin, Vector3 direction)
		{
			float near = 0, far = float.PositiveInfinity;
			float[] o = { origin.x, origin.y, origin.z }, d = { direction.x, direction.y, direction.z };
			float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++) {
				if (d[i] == 0) {
					if (o[i] < lo[i] || o[i] > hi[i])
						return float.PositiveInfinity;
					continue;
				}
				float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
				near = Math.Max (near, Math.Min (t1, t2));
				far = Math.Min (far, Math.Max (t1, t2));
			}
			return near <= far ? near : float.PositiveInfinity;
		}
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;
		public bool isKinematic;
		public bool useGravity = true;
	}

	public struct RaycastHit
	{
		public float distance;
		public Collider collider;
	}

	public struct LayerMask
	{
		public int value;

		public static implicit operator int (LayerMask mask) => mask.value;
		public static implicit operator LayerMask (int value) => new LayerMask { value = value };
	}

	public static class Physics
	{
		/// <summary>The nearest enabled box of an active object on a layer of the mask; a box that holds the origin is not hit.</summary>
		public static bool Raycast (Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default (RaycastHit);
			float length = direction.magnitude;
			if (length == 0)
				return false;
			direction = direction * (1 / length);
			float nearest = maxDistance;
			foreach (BoxCollider box in PlayerLoop.Boxes ()) {
				if ((layerMask & (1 << box.gameObject.layer)) == 0 || box.Contains (origin))
					continue;
				float t = box.Enter (origin, direction);
				if (t <= nearest) {
					nearest = t;
					hitInfo = new RaycastHit { distance = t, collider = box };
				}
			}
			return hitInfo.collider != null;
		}

		public static bool Linecast (Vector3 start, Vector3 end, out RaycastHit hitInfo)
		{
			return Raycast (start, end - start, out hitInfo, Vector3.Distance (start, end), -1);
		}
	}
}
