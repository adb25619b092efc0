// Stand-in for the Unity engine (not the engine itself): plain physics. Colliders are world-space
// boxes; rigidbodies fall, move by their velocity and are pushed back out of solid colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal virtual Vector3 LocalSize { get { return Vector3.one; } }
		internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }

		internal Vector3 Center { get { return transform.position + Vector3.Scale(Scale, LocalCenter); } }

		internal Vector3 Extents
		{
			get
			{
				Vector3 size = Vector3.Scale(Scale, LocalSize) * 0.5f;
				return new Vector3(Math.Abs(size.x), Math.Abs(size.y), Math.Abs(size.z));
			}
		}

		Vector3 Scale
		{
			get
			{
				Vector3 scale = Vector3.one;
				// Multiplies scales up the parent chain and never uses rotation, so boxes stay
				// lined up with the world axes; Unity turns colliders with their transforms.
				for (Transform t = transform; t != null; t = t.parent)
				{
					scale = Vector3.Scale(scale, t.localScale);
				}
				return scale;
			}
		}

		internal bool Live { get { return enabled && gameObject.activeInHierarchy && Engine.InScene(gameObject); } }

		internal bool Overlaps(Collider other)
		{
			Vector3 d = Center - other.Center, e = Extents + other.Extents;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}

		internal bool Contains(Vector3 point)
		{
			Vector3 d = point - Center, e = Extents;
			return Math.Abs(d.x) < e.x && Math.Abs(d.y) < e.y && Math.Abs(d.z) < e.z;
		}

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float near = 0f, far = maxDistance;
			Vector3 c = Center, e = Extents;
			float[] origin = { ray.origin.x, ray.origin.y, ray.origin.z }, dir = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] min = { c.x - e.x, c.y - e.y, c.z - e.z }, max = { c.x + e.x, c.y + e.y, c.z + e.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(dir[i]) < 1e-8f)
				{
					if (origin[i] < min[i] || origin[i] > max[i])
					{
						return false;
					}
					continue;
				}
				float t1 = (min[i] - origin[i]) / dir[i], t2 = (max[i] - origin[i]) / dir[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
				if (near > far)
				{
					return false;
				}
			}
			hitInfo.collider = this;
			hitInfo.distance = near;
			hitInfo.point = ray.origin + ray.direction * near;
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal override Vector3 LocalSize { get { return size; } }
		internal override Vector3 LocalCenter { get { return center; } }
	}

	/// <summary>
	/// An upright capsule, taken as the box around it.
	/// </summary>
	public class CapsuleCollider : Collider
	{
		public Vector3 center;
		public float radius = 0.5f;
		public float height = 2f;

		internal override Vector3 LocalSize { get { return new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f); } }
		internal override Vector3 LocalCenter { get { return center; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool useGravity = true;
		public bool isKinematic;
		public float mass = 1f;
		internal Vector3 force;

		public void AddForce(Vector3 force)
		{
			this.force += force;
		}

		/// <summary>
		/// Pushes away from position, weaker with distance and nothing past radius.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius)
		{
			Vector3 away = transform.position - explosionPosition;
			float distance = away.magnitude;
			if (distance < explosionRadius)
			{
				force += away.normalized * explosionForce * (1f - distance / explosionRadius);
			}
		}

		internal void Step(float dt, List<Collider> solids)
		{
			if (useGravity)
			{
				velocity += Physics.gravity * dt;
			}
			velocity += force / mass * dt;
			force = Vector3.zero;
			transform.position += velocity * dt;
			foreach (Component own in gameObject.components)
			{
				Collider body = own as Collider;
				if (body == null || !body.enabled || body.isTrigger)
				{
					continue;
				}
				foreach (Collider solid in solids)
				{
					if (solid.gameObject != gameObject && body.Overlaps(solid))
					{
						PushOut(body, solid);
					}
				}
			}
		}

		/// <summary>
		/// Out along the shallower of x and y. The speed into a floor or a ceiling is lost; against
		/// a wall the body keeps pressing, so it goes on once the wall ends. A capsule's round bottom
		/// rides up over an edge lower than its radius.
		/// </summary>
		void PushOut(Collider body, Collider solid)
		{
			Vector3 d = body.Center - solid.Center, e = body.Extents + solid.Extents;
			float depthX = e.x - Math.Abs(d.x), depthY = e.y - Math.Abs(d.y);
			CapsuleCollider capsule = body as CapsuleCollider;
			bool overEdge = capsule != null && d.y > 0f && depthY <= capsule.radius;
			if (depthY <= depthX || overEdge)
			{
				float side = d.y >= 0f ? 1f : -1f;
				transform.position += new Vector3(0f, depthY * side, 0f);
				if (velocity.y * side < 0f)
				{
					velocity.y = 0f;
				}
			}
			else
			{
				transform.position += new Vector3(d.x >= 0f ? depthX : -depthX, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Empty, and this stub sends no collision messages; in Unity, Collision holds the contacts,
	/// and OnCollisionEnter, Stay and Exit reach both bodies.
	/// </summary>
	public class Collision
	{
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0f, -9.81f, 0f);

		static readonly HashSet<Tuple<Collider, Collider>> touching = new HashSet<Tuple<Collider, Collider>>();

		/// <summary>
		/// The nearest solid collider on the ray, leaving out those the ray starts inside.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Colliders())
			{
				RaycastHit hit;
				// Triggers are skipped here, while Unity's Raycast hits triggers by default.
				if (!c.isTrigger && !c.Contains(ray.origin) && c.Raycast(ray, out hit, maxDistance) && (!found || hit.distance < hitInfo.distance))
				{
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			return Raycast(ray, out hitInfo, float.PositiveInfinity);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance);
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> found = new List<Collider>();
			foreach (GameObject go in Engine.SceneObjects())
			{
				foreach (Component c in go.components)
				{
					if (c is Collider && ((Collider)c).Live)
					{
						found.Add((Collider)c);
					}
				}
			}
			return found;
		}

		/// <summary>
		/// One fixed step: bodies move, then each trigger overlap sends OnTriggerEnter, Stay or Exit
		/// to both objects.
		/// </summary>
		internal static void Step(float dt)
		{
			List<Collider> colliders = Colliders();
			// Only colliders without a rigidbody, or with a kinematic one, are solid, so two
			// moving bodies pass through each other here; in Unity they collide.
			List<Collider> solids = colliders.FindAll(c => !c.isTrigger && (c.rigidbody == null || c.rigidbody.isKinematic));
			foreach (GameObject go in Engine.SceneObjects())
			{
				Rigidbody body = go.rigidbody;
				if (body != null && !body.isKinematic && go.activeInHierarchy)
				{
					body.Step(dt, solids);
				}
			}
			colliders = Colliders();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			for (int i = 0; i < colliders.Count; i++)
			{
				for (int k = i + 1; k < colliders.Count; k++)
				{
					Collider a = colliders[i], b = colliders[k];
					// No rigidbody is needed on either side here, while Unity sends trigger
					// messages only when at least one of the two has a rigidbody.
					if ((a.isTrigger || b.isTrigger) && a.gameObject != b.gameObject && a.Overlaps(b))
					{
						now.Add(Tuple.Create(a, b));
					}
				}
			}
			foreach (Tuple<Collider, Collider> pair in now)
			{
				Send(pair, touching.Contains(pair) ? "OnTriggerStay" : "OnTriggerEnter");
			}
			foreach (Tuple<Collider, Collider> pair in touching)
			{
				if (!now.Contains(pair) && pair.Item1.Live && pair.Item2.Live)
				{
					Send(pair, "OnTriggerExit");
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		static void Send(Tuple<Collider, Collider> pair, string message)
		{
			if (pair.Item1.Live)
			{
				pair.Item1.gameObject.SendMessage(message, pair.Item2);
			}
			if (pair.Item2.Live)
			{
				pair.Item2.gameObject.SendMessage(message, pair.Item1);
			}
		}

		internal static void Reset()
		{
			touching.Clear();
			gravity = new Vector3(0f, -9.81f, 0f);
		}
	}
}
