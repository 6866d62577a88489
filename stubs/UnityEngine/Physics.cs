// Stand-in for the engine (UnityEngine), written for this project: plain physics with sphere
// colliders only, no gravity, mass 1. The player loop runs one step a frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Flags]
	public enum RigidbodyConstraints { None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8, FreezeRotation = 112, FreezeAll = 126 }

	public class Rigidbody : Component
	{
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public Vector3 velocity;
		internal Vector3? move;

		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public void AddForce(Vector3 force) { velocity += force * Time.deltaTime; }
		/// <summary>Kept and applied at the next physics step.</summary>
		public void MovePosition(Vector3 position) { move = position; }
	}

	public class Collider : Component { }

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point, normal;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public static class Physics
	{
		static readonly HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		static List<T> Active<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject o in Player.objects)
				if (o.activeInHierarchy)
					foreach (Component c in o.components) if (c is T t && !c.destroyed) found.Add(t);
			return found;
		}

		/// <summary>The nearest active sphere along the ray; spheres holding the origin are not hit.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance = float.PositiveInfinity)
		{
			hit = default(RaycastHit);
			Vector3 d = direction.normalized;
			bool found = false;
			foreach (SphereCollider s in Active<SphereCollider>())
			{
				Vector3 centre = s.transform.position, oc = origin - centre;
				float b = Vector3.Dot(oc, d), c = Vector3.Dot(oc, oc) - s.radius * s.radius, disc = b * b - c;
				if (c <= 0 || disc < 0) continue;
				float distance = -b - (float)Math.Sqrt(disc);
				if (distance < 0 || distance > maxDistance || found && distance >= hit.distance) continue;
				Vector3 point = origin + d * distance;
				hit = new RaycastHit { collider = s, point = point, normal = (point - centre).normalized, distance = distance };
				found = true;
			}
			return found;
		}

		internal static void Step(float dt)
		{
			foreach (Rigidbody body in Active<Rigidbody>())
			{
				if (body.move.HasValue) body.position = body.move.Value;
				body.move = null;
				// Constraints are not read here, so frozen axes still move with the velocity,
				// unlike Unity.
				if (!body.isKinematic) body.position += body.velocity * dt;
			}
			List<SphereCollider> spheres = Active<SphereCollider>();
			HashSet<(SphereCollider, SphereCollider)> now = new HashSet<(SphereCollider, SphereCollider)>();
			for (int i = 0; i < spheres.Count; i++)
				for (int j = i + 1; j < spheres.Count; j++)
				{
					SphereCollider a = spheres[i], b = spheres[j];
					if (Vector3.Distance(a.transform.position, b.transform.position) >= a.radius + b.radius) continue;
					// A kinematic body is enough here; in Unity a pair needs at least one
					// non-kinematic rigidbody for collision messages.
					if (!a.rigidbody && !b.rigidbody) continue;
					now.Add((a, b));
					if (touching.Contains((a, b))) continue;
					// Only OnCollisionEnter is sent; Unity also sends OnCollisionStay and
					// OnCollisionExit, and pushes the bodies apart.
					a.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = b.gameObject }, SendMessageOptions.DontRequireReceiver);
					b.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = a.gameObject }, SendMessageOptions.DontRequireReceiver);
				}
			touching.Clear();
			touching.UnionWith(now);
		}

		internal static void Reset() { touching.Clear(); }
	}
}
