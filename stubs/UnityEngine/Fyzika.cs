// Stand-in for Unity (UnityEngine): bodies, colliders, joints and the camera, with no solver:
// forces change velocity, fixed steps move bodies, contacts come from the host. Not Unity.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public enum ForceMode { Force, Acceleration, Impulse, VelocityChange }

	[Flags]
	public enum RigidbodyConstraints {
		None = 0, FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8,
		FreezeRotationX = 16, FreezeRotationY = 32, FreezeRotationZ = 64
	}

	public class Rigidbody : Component {
		public Vector3 velocity, angularVelocity;
		public float drag, angularDrag = 0.05f, mass = 1, maxAngularVelocity = 7;
		public bool isKinematic;
		public RigidbodyConstraints constraints;
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }

		public void AddForce(Vector3 f, ForceMode mode = ForceMode.Force) {
			switch (mode) {
				case ForceMode.Force: velocity += f * (Time.fixedDeltaTime / mass); break;
				case ForceMode.Acceleration: velocity += f * Time.fixedDeltaTime; break;
				case ForceMode.Impulse: velocity += f / mass; break;
				default: velocity += f; break;
			}
		}
		public void AddRelativeForce(Vector3 f) { AddForce(transform.rotation.Otoc(f)); }
		public void AddTorque(Vector3 t) { angularVelocity += t * (Time.fixedDeltaTime / mass); }

		/// <summary>
		/// Moves by velocity and turns only about z. There is no gravity, unlike Unity, which pulls
		/// a Rigidbody that has useGravity on (the default) and turns bodies about all three axes.
		/// </summary>
		internal void Krok(float dt) {
			ConstantForce cf = GetComponent<ConstantForce>();
			if (cf != null) { AddForce(cf.force); AddTorque(cf.torque); }
			velocity = velocity * Math.Max(0, 1 - drag * dt);
			angularVelocity = angularVelocity * Math.Max(0, 1 - angularDrag * dt);
			if (angularVelocity.magnitude > maxAngularVelocity) {
				angularVelocity = angularVelocity.magnitude == 0 ? Vector3.zero : angularVelocity * (maxAngularVelocity / angularVelocity.magnitude);
			}
			if ((constraints & RigidbodyConstraints.FreezePositionX) != 0) { velocity.x = 0; }
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) { velocity.y = 0; }
			if ((constraints & RigidbodyConstraints.FreezePositionZ) != 0) { velocity.z = 0; }
			if ((constraints & RigidbodyConstraints.FreezeRotationZ) != 0) { angularVelocity.z = 0; }
			transform.position += velocity * dt;
			Vector3 u = transform.eulerAngles;
			transform.eulerAngles = new Vector3(u.x, u.y, u.z + angularVelocity.z * dt * Mathf.Rad2Deg);
		}
	}

	public class ConstantForce : Behaviour {
		public Vector3 force, torque;
	}

	public class PhysicMaterial : Object {
		public float staticFriction = 0.6f;
	}

	public class Collider : Component {
		public bool enabled = true;
		public bool isTrigger;
		public PhysicMaterial material = new PhysicMaterial();
		internal override bool Zapnuty { get { return enabled; } }
	}
	public class BoxCollider : Collider { public Vector3 size = Vector3.one; }
	public class MeshCollider : Collider {
		public bool convex;
		public Mesh sharedMesh;
	}
	public class Mesh : Object { }

	public struct ContactPoint {
		public Collider thisCollider, otherCollider;
	}

	public class Collision {
		public Collider collider;
		public ContactPoint[] contacts;
		public GameObject gameObject { get { return collider.gameObject; } }
	}

	public static class Physics {
		internal static HashSet<(Collider, Collider)> ignorovane = new HashSet<(Collider, Collider)>();
		public static void IgnoreCollision(Collider a, Collider b, bool ignore = true) {
			if (ignore) { ignorovane.Add((a, b)); ignorovane.Add((b, a)); } else { ignorovane.Remove((a, b)); ignorovane.Remove((b, a)); }
		}
	}

	public class BoxCollider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1), offset;
		internal bool Obsahuje(Vector2 p) {
			Vector3 s = transform.lossyScale, c = transform.position + (Vector3)offset;
			return Math.Abs(p.x - c.x) <= Math.Abs(size.x * s.x) / 2 && Math.Abs(p.y - c.y) <= Math.Abs(size.y * s.y) / 2;
		}
	}

	public struct RaycastHit2D {
		public BoxCollider2D collider;
		public static implicit operator bool(RaycastHit2D h) { return h.collider != null; }
	}

	public struct Ray { }

	public static class Physics2D {
		/// <summary>Hits an enabled BoxCollider2D that holds the origin.</summary>
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance) {
			// Only finds a BoxCollider2D that contains origin, and direction and distance are
			// ignored, unlike Unity's Physics2D.Raycast, which casts along direction up to
			// distance.
			return new RaycastHit2D { collider = Player.Komponenty(false).OfType<BoxCollider2D>().FirstOrDefault(b => b.enabled && b.Obsahuje(origin)) };
		}
	}

	public struct JointSpring {
		public float spring, damper, targetPosition;
	}

	/// <summary>
	/// In place of a solver, a non-kinematic body held by a joint keeps its place and turn relative
	/// to the connected body, as they were at its first step.
	/// </summary>
	public class Joint : Component {
		public Rigidbody connectedBody;
		bool zachytene;
		Vector3 poloha;
		float uhol;
		internal void Drz() {
			Rigidbody rb = GetComponent<Rigidbody>();
			if (rb == null || rb.isKinematic || connectedBody == null) { return; }
			Transform t = connectedBody.transform;
			if (!zachytene) {
				zachytene = true;
				poloha = t.rotation.Spat(transform.position - t.position);
				uhol = transform.eulerAngles.z - t.eulerAngles.z;
			}
			transform.position = t.position + t.rotation.Otoc(poloha);
			Vector3 u = transform.eulerAngles;
			transform.eulerAngles = new Vector3(u.x, u.y, t.eulerAngles.z + uhol);
		}
	}
	public class HingeJoint : Joint {
		/// <summary>
		/// Only stored: Drz holds the hinge's turn fixed, so targetPosition moves nothing here.
		/// Unity's hinge turns about its axis and, with useSpring on, pulls toward targetPosition.
		/// </summary>
		public JointSpring spring;
	}
	public class ConfigurableJoint : Joint {
		public Vector3 targetPosition;
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public static Camera main {
			get { return Player.Komponenty(false).OfType<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); }
		}
		/// <summary>Pixels to world by orthographicSize and the screen size.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			float k = 2 * orthographicSize / Player.vyska_obrazovky;
			return new Vector3(transform.position.x + (p.x - Player.sirka_obrazovky / 2f) * k, transform.position.y + (p.y - Player.vyska_obrazovky / 2f) * k, p.z);
		}
	}
}
