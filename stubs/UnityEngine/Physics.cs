// Stand-in for Unity's 2D colliders and Physics2D point queries: no physics solver, only box bounds in the plane.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public abstract class Collider2D : Behaviour
	{
		// A disabled collider, or one on an inactive object, has empty bounds at the origin, as in Unity.
		public Bounds bounds { get { return enabled && gameObject.activeInHierarchy ? Box() : new Bounds(Vector3.zero, Vector3.zero); } }

		public bool OverlapPoint(Vector2 point)
		{
			Bounds b = bounds;
			return enabled && gameObject.activeInHierarchy && point.x >= b.min.x && point.x <= b.max.x && point.y >= b.min.y && point.y <= b.max.y;
		}

		internal abstract Bounds Box();
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		internal override Bounds Box()
		{
			Vector3 scale = transform.localScale;
			Vector3 at = transform.position;
			return new Bounds(new Vector3(at.x + offset.x * scale.x, at.y + offset.y * scale.y, at.z),
			                  new Vector3(System.Math.Abs(size.x * scale.x), System.Math.Abs(size.y * scale.y), 0));
		}
	}

	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public Vector3 extents { get { return size * 0.5f; } }
		public Vector3 min { get { return center - extents; } }
		public Vector3 max { get { return center + extents; } }

		public bool Intersects(Bounds other)
		{
			return min.x <= other.max.x && max.x >= other.min.x && min.y <= other.max.y && max.y >= other.min.y && min.z <= other.max.z && max.z >= other.min.z;
		}
	}

	public static class Physics2D
	{
		// Of several colliders under the point, the one with the lowest z; of equal z, the one made last.
		public static Collider2D OverlapPoint(Vector2 point)
		{
			Collider2D found = null;
			foreach (Collider2D c in Active().Where(c => c.OverlapPoint(point)))
				if (found == null || c.transform.position.z <= found.transform.position.z) found = c;
			return found;
		}

		internal static IEnumerable<Collider2D> Active()
		{
			return Host.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).OrderBy(c => c.order);
		}
	}
}
