// Stand-in for the Unity engine's 2D physics as the scripts use it: box colliders, a Rigidbody2D marker,
// and point queries. Nothing moves by physics; Engine runs the trigger pass.
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Component
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		public Vector2 offset;

		// The box through its transform; rotations are quarter turns, so it stays a box.
		internal void Bounds(out float minX, out float minY, out float maxX, out float maxY)
		{
			Vector3 a = transform.TransformPoint(new Vector3(offset.x - size.x / 2, offset.y - size.y / 2, 0));
			Vector3 b = transform.TransformPoint(new Vector3(offset.x + size.x / 2, offset.y + size.y / 2, 0));
			minX = System.Math.Min(a.x, b.x);
			maxX = System.Math.Max(a.x, b.x);
			minY = System.Math.Min(a.y, b.y);
			maxY = System.Math.Max(a.y, b.y);
		}

		internal bool Holds(Vector2 point)
		{
			float minX, minY, maxX, maxY;
			Bounds(out minX, out minY, out maxX, out maxY);
			return point.x >= minX && point.x <= maxX && point.y >= minY && point.y <= maxY;
		}

		// More than touching.
		internal bool Overlaps(BoxCollider2D other)
		{
			float minX, minY, maxX, maxY, otherMinX, otherMinY, otherMaxX, otherMaxY;
			Bounds(out minX, out minY, out maxX, out maxY);
			other.Bounds(out otherMinX, out otherMinY, out otherMaxX, out otherMaxY);
			return System.Math.Min(maxX, otherMaxX) - System.Math.Max(minX, otherMinX) > 1e-4f
				&& System.Math.Min(maxY, otherMaxY) - System.Math.Max(minY, otherMinY) > 1e-4f;
		}
	}

	public class Rigidbody2D : Component
	{
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	// Only the forms the scripts call: a zero-length cast, which finds the colliders at the point.
	public static class Physics2D
	{
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction, float distance)
		{
			return Engine.Colliders().Where(c => c.Holds(origin)).Select(c => new RaycastHit2D { collider = c }).ToArray();
		}

		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			return RaycastAll(origin, direction, 0).FirstOrDefault();
		}
	}
}
