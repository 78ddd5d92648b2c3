// Stand-in for the engine's physics, plain: non-kinematic rigidbodies move by velocity each fixed step (with
// gravity when they use it), a falling body stops on top of a non-trigger collider below it (or one whose top it has
// just sunk a hair below, as the engine pushes it out), colliders are
// boxes (the object's position and scale, BoxCollider center/size where set), and OnTriggerEnter/Stay/Exit
// are sent while a rigidbody's collider overlaps a trigger (3-D with 3-D, 2-D with 2-D). Raycast and
// OverlapCircle test the same boxes (triggers left out; a ray misses the box it starts inside).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public bool useGravity = true;
		public float mass = 1;
		public float drag;
		/// <summary>A force applied over one fixed step.</summary>
		public void AddForce(Vector3 force) { velocity += force / mass * Time.fixedDeltaTime; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1;
		public float mass = 1;
		public float drag;
		public void AddForce(Vector2 force) { velocity += force / mass * Time.fixedDeltaTime; }
	}

	/// <summary>Axis-aligned box of a collider in world space.</summary>
	internal struct Box
	{
		public Vector3 min, max;
		public Box(Vector3 center, Vector3 size)
		{
			Vector3 h = new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z)) / 2;
			min = center - h; max = center + h;
		}
		public bool Overlaps(Box o, bool flat)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y
				&& (flat || min.z <= o.max.z && max.z >= o.min.z);
		}
	}

	public class Collider : Behaviour
	{
		public bool isTrigger;
		/// <summary>
		/// Unity rotates colliders with their transform; these stub boxes stay axis-aligned and
		/// ignore rotation.
		/// </summary>
		internal virtual Box WorldBox() { return new Box(transform.position, transform.lossyScale); }
		internal Rigidbody Body()
		{
			for (Transform t = transform; t != null; t = t.parent) { Rigidbody rb = t.GetComponent<Rigidbody>(); if (rb != null) return rb; }
			return null;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;
		internal override Box WorldBox()
		{
			Vector3 s = transform.lossyScale;
			return new Box(transform.position + Vector3.Scale(center, s), Vector3.Scale(size, s));
		}
	}

	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2;
		public int direction = 1;
		/// <summary>
		/// Unity tests a true capsule; this stub uses the box that encloses it.
		/// </summary>
		internal override Box WorldBox()
		{
			Vector3 size = new Vector3(radius * 2, radius * 2, radius * 2);
			float length = Math.Max(height, radius * 2);
			if (direction == 0) size.x = length; else if (direction == 1) size.y = length; else size.z = length;
			Vector3 s = transform.lossyScale;
			return new Box(transform.position + Vector3.Scale(center, s), Vector3.Scale(size, s));
		}
	}

	/// <summary>
	/// This stub ignores sharedMesh, so a mesh collider is the same unit box scaled by the
	/// transform as the base collider.
	/// </summary>
	public class MeshCollider : Collider { public Mesh sharedMesh; }

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Box WorldBox() { return new Box(transform.position, transform.lossyScale); }
		internal Rigidbody2D Body()
		{
			for (Transform t = transform; t != null; t = t.parent) { Rigidbody2D rb = t.GetComponent<Rigidbody2D>(); if (rb != null) return rb; }
			return null;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 offset;
		public Vector2 size = Vector2.one;
		internal override Box WorldBox()
		{
			Vector3 s = transform.lossyScale;
			return new Box(transform.position + Vector3.Scale(offset, s), Vector3.Scale(new Vector3(size.x, size.y, 1), s));
		}
	}

	public struct RaycastHit
	{
		public Vector3 point;
		public float distance;
		public Collider collider;
		public Transform transform { get { return collider == null ? null : collider.transform; } }
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Component, Component)> contacts = new HashSet<(Component, Component)>();

		internal static void Reset() { gravity = new Vector3(0, -9.81f, 0); contacts = new HashSet<(Component, Component)>(); Physics2D.gravity = new Vector2(0, -9.81f); }

		static bool Live(Component c) { return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour) || ((Behaviour)c).enabled); }

		internal static List<T> All<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject go in World.Objects()) foreach (T c in go.GetComponents<T>()) if (Live(c)) list.Add(c);
			return list;
		}

		/// <summary>One fixed step: move the bodies, land them on solid boxes, then send trigger messages.</summary>
		internal static void Step(float dt)
		{
			List<Collider> colliders = All<Collider>();
			foreach (Rigidbody rb in All<Rigidbody>())
			{
				if (rb.isKinematic) continue;
				if (rb.useGravity) rb.velocity += gravity * dt;
				if (rb.drag > 0) rb.velocity = rb.velocity / (1 + rb.drag * dt);
				float bottomBefore = Bottom(rb, colliders);
				rb.transform.position += rb.velocity * dt;
				// Unity resolves collisions in every direction and sends OnCollision messages;
				// this stub only stops a falling body on a surface below it and sends no collision
				// messages.
				if (rb.velocity.y <= 0) Land(rb, colliders, bottomBefore);
			}
			List<Collider2D> colliders2D = All<Collider2D>();
			foreach (Rigidbody2D rb in All<Rigidbody2D>())
			{
				if (rb.isKinematic) continue;
				// 2-D bodies in this stub never collide with anything; they only raise triggers.
				rb.velocity += Physics2D.gravity * rb.gravityScale * dt;
				if (rb.drag > 0) rb.velocity = rb.velocity / (1 + rb.drag * dt);
				rb.transform.position += (Vector3)(rb.velocity * dt);
			}
			HashSet<(Component, Component)> now = new HashSet<(Component, Component)>();
			foreach (Collider a in colliders)
				if (a.Body() != null)
					foreach (Collider b in colliders)
						if ((a.isTrigger || b.isTrigger) && b.Body() != a.Body() && !now.Contains((b, a)) && a.WorldBox().Overlaps(b.WorldBox(), false)) now.Add((a, b));
			foreach (Collider2D a in colliders2D)
				if (a.Body() != null)
					foreach (Collider2D b in colliders2D)
						if ((a.isTrigger || b.isTrigger) && b.Body() != a.Body() && !now.Contains((b, a)) && a.WorldBox().Overlaps(b.WorldBox(), true)) now.Add((a, b));
			foreach ((Component, Component) p in now) Contact(p, contacts.Contains(p) ? "Stay" : "Enter");
			foreach ((Component, Component) p in contacts) if (!now.Contains(p)) Contact(p, "Exit");
			contacts = now;
		}

		static void Contact((Component, Component) pair, string phase)
		{
			Component body = pair.Item1, other = pair.Item2;
			if (body.destroyed || other.destroyed) return;
			string suffix = body is Collider2D ? "2D" : "";
			World.Send(other.gameObject, "OnTrigger" + phase + suffix, new object[] { body }, true);
			if (!other.destroyed && !body.destroyed) World.Send(body.gameObject, "OnTrigger" + phase + suffix, new object[] { other }, true);
		}

		static float Bottom(Rigidbody rb, List<Collider> colliders)
		{
			float bottom = float.MaxValue;
			foreach (Collider c in colliders) if (c.Body() == rb && !c.isTrigger) bottom = Math.Min(bottom, c.WorldBox().min.y);
			return bottom;
		}

		/// <summary>How far below a top a falling body may have sunk and still be set on it.</summary>
		const float Hair = 0.05f;

		static void Land(Rigidbody rb, List<Collider> colliders, float bottomBefore)
		{
			float bottom = Bottom(rb, colliders);
			if (bottom == float.MaxValue) return;
			foreach (Collider own in colliders)
			{
				if (own.Body() != rb || own.isTrigger) continue;
				Box box = own.WorldBox();
				foreach (Collider ground in colliders)
				{
					if (ground.isTrigger || ground.Body() == rb) continue;
					Box g = ground.WorldBox();
					if (g.max.y <= bottomBefore + Hair && g.max.y >= bottom - 1e-3f
						&& box.min.x <= g.max.x && box.max.x >= g.min.x && box.min.z <= g.max.z && box.max.z >= g.min.z)
					{
						rb.transform.position += new Vector3(0, g.max.y - bottom, 0);
						rb.velocity = new Vector3(rb.velocity.x, 0, rb.velocity.z);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Unity's default mask leaves out the Ignore Raycast layer and, by default, hits triggers
		/// too; this stub checks all layers and always skips triggers.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			Vector3 d = direction.normalized;
			foreach (Collider c in All<Collider>())
			{
				if (c.isTrigger || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
				float dist;
				if (RayBox(origin, d, c.WorldBox(), out dist) && dist >= 0 && dist <= maxDistance && dist < hitInfo.distance)
					hitInfo = new RaycastHit { distance = dist, point = origin + d * dist, collider = c };
			}
			return hitInfo.collider != null;
		}
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = -1)
		{
			RaycastHit hit;
			return Raycast(origin, direction, out hit, maxDistance, layerMask);
		}

		static bool RayBox(Vector3 o, Vector3 d, Box b, out float dist)
		{
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			float[] os = { o.x, o.y, o.z }, ds = { d.x, d.y, d.z }, mins = { b.min.x, b.min.y, b.min.z }, maxs = { b.max.x, b.max.y, b.max.z };
			dist = 0;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(ds[i]) < 1e-8f) { if (os[i] < mins[i] || os[i] > maxs[i]) return false; continue; }
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				near = Math.Max(near, Math.Min(t1, t2)); far = Math.Min(far, Math.Max(t1, t2));
				if (near > far) return false;
			}
			dist = near;
			return far >= 0;
		}
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		/// <summary>
		/// This stub tests the circle's bounding square, so it can hit objects near the corners,
		/// and it always skips triggers; Unity tests a real circle and hits triggers by default.
		/// </summary>
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask = -1)
		{
			Box circle = new Box(new Vector3(point.x, point.y, 0), new Vector3(radius * 2, radius * 2, 0));
			foreach (Collider2D c in Physics.All<Collider2D>())
				if (!c.isTrigger && (layerMask & (1 << c.gameObject.layer)) != 0 && c.WorldBox().Overlaps(circle, true)) return c;
			return null;
		}
	}
}
