// Stands in for Unity's engine: colliders, Rigidbody, CharacterController and the plain physics step.
// Shapes are world-aligned, placed at their object's position plus their center.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;

		internal bool Takes { get { return enabled && gameObject.activeInHierarchy; } }
		internal Vector3 Center { get { return transform.position + center; } }
		internal virtual float Radius { get { return 0; } }
		internal virtual Vector3 Half { get { return Vector3.zero; } }

		// nearest point of the shape's core (a point, segment or box; the radius is added around it)
		internal Vector3 Nearest (Vector3 p)
		{
			Vector3 c = Center, h = Half;
			return new Vector3 (Mathf.Clamp (p.x, c.x - h.x, c.x + h.x), Mathf.Clamp (p.y, c.y - h.y, c.y + h.y), Mathf.Clamp (p.z, c.z - h.z, c.z + h.z));
		}

		internal bool Touches (Collider o)
		{
			Vector3 p = Nearest (o.Center), q = o.Nearest (p);
			for (int i = 0; i < 4; i++) {
				p = Nearest (q);
				q = o.Nearest (p);
			}
			float r = Radius + o.Radius;
			return (p - q).sqrMagnitude <= r * r;
		}

		// height of the center above the lowest point
		internal virtual float Bottom { get { return Half.y + Radius - center.y; } }
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
		internal override Vector3 Half { get { return size / 2; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		public float drag;
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class ControllerColliderHit
	{
		public CharacterController controller { get; internal set; }
		public Collider collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public class CharacterController : Collider
	{
		public float radius = 0.5f;
		public float height = 2;
		public Vector3 velocity { get; private set; }
		internal List<Collider> touching = new List<Collider> ();

		internal override float Radius { get { return radius; } }
		// an upright capsule: a vertical segment with the radius around it
		internal override Vector3 Half { get { return new Vector3 (0, Math.Max (0, height / 2 - radius), 0); } }

		/// <summary>
		/// Returns nothing and is stopped only by the floor at height zero; Unity's Move returns
		/// CollisionFlags and is blocked by colliders.
		/// </summary>
		public void Move (Vector3 motion)
		{
			Vector3 from = transform.position, to = from + motion;
			if (to.y < 0)
				to.y = 0;
			transform.position = to;
			velocity = Time.deltaTime > 0 ? (to - from) / Time.deltaTime : Vector3.zero;
			if (!Takes)
				return;
			foreach (Collider c in Physics.Bodies ())
				if (c.gameObject != gameObject && Touches (c))
					Physics.Send (gameObject, "OnControllerColliderHit", new ControllerColliderHit { controller = this, collider = c });
		}
	}

	static class Physics
	{
		const float Gravity = 9.81f, Bounce = 0.3f, RollingFriction = 1.5f;
		static List<KeyValuePair<Collider, Collider>> inside = new List<KeyValuePair<Collider, Collider>> ();

		internal static void Reset () { inside.Clear (); }

		static List<Collider> All ()
		{
			List<Collider> list = new List<Collider> ();
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider && ((Collider)c).enabled)
							list.Add ((Collider)c);
			return list;
		}

		// solid colliders of objects with a Rigidbody
		static bool IsBody (Collider c)
		{
			return !c.isTrigger && !(c is CharacterController) && c.GetComponent<Rigidbody> () != null;
		}

		internal static List<Collider> Bodies ()
		{
			return All ().FindAll (IsBody);
		}

		// collision messages reach disabled behaviours too, as in Unity
		internal static void Send (GameObject go, string message, object arg)
		{
			foreach (Component c in go.components.ToArray ())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Send (message, arg);
		}

		internal static void Step (float dt)
		{
			foreach (GameObject go in Host.objects.ToArray ()) {
				Rigidbody rb = go.GetComponent<Rigidbody> ();
				if (rb == null || !go.activeInHierarchy || dt <= 0)
					continue;
				Collider shape = go.GetComponent<Collider> ();
				float rest = shape == null ? 0 : Math.Max (0, shape.Bottom);
				Vector3 v = rb.velocity * Math.Max (0, 1 - rb.drag * dt), p = go.transform.position;
				v.y -= Gravity * dt;
				p += v * dt;
				// Bodies stop only where their lowest point reaches height zero and pass through
				// other colliders, unlike Unity, where solid colliders block each other.
				if (p.y <= rest) {
					p.y = rest;
					v.y = v.y < -1 ? -v.y * Bounce : 0;
					Vector3 flat = new Vector3 (v.x, 0, v.z);
					float speed = flat.magnitude, slower = Math.Max (0, speed - RollingFriction * dt);
					if (speed > 0) {
						flat = flat * (slower / speed);
						v.x = flat.x;
						v.z = flat.z;
					}
					if (shape != null && shape.Radius > 0)
						rb.angularVelocity = Vector3.Cross (Vector3.up, flat) / shape.Radius;
				}
				rb.velocity = v;
				go.transform.position = p;
			}

			List<Collider> all = All (), bodies = all.FindAll (IsBody);
			List<KeyValuePair<Collider, Collider>> now = new List<KeyValuePair<Collider, Collider>> ();
			foreach (Collider a in all) {
				if (!a.isTrigger && !(a is CharacterController))
					continue;
				foreach (Collider b in bodies) {
					if (b.gameObject == a.gameObject || !a.Touches (b))
						continue;
					KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider> (a, b);
					now.Add (pair);
					if (inside.Contains (pair))
						continue;
					// Only enter messages are sent, and only to the trigger's or controller's
					// object; Unity also sends Stay and Exit messages and tells both objects.
					if (a.isTrigger)
						Send (a.gameObject, "OnTriggerEnter", b);
					else
						Send (a.gameObject, "OnCollisionEnter", new Collision { collider = b });
				}
			}
			inside = now;
		}
	}
}
