// Stand-in for the Unity engine: sphere colliders, contacts, ray casts and the navigation agent.
namespace UnityEngine
{
	/// <summary>A sphere of this radius around its object; Engine.Frame sends its contacts.</summary>
	public class Collider : Component
	{
		public float radius = 0.5f;
		public bool isTrigger;
	}

	public class Collision
	{
		public readonly GameObject gameObject;
		internal Collision(GameObject other) { gameObject = other; }
	}

	public static class Physics
	{
		/// <summary>True when a non-trigger collider that does not hold the origin lies on the segment; a negative length meets nothing.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance)
		{
			if (maxDistance < 0f) return false;
			Vector3 d = direction.normalized;
			foreach (var c in Object.FindObjectsOfType<Collider>())
			{
				if (c.isTrigger) continue;
				Vector3 toCentre = c.transform.position - origin;
				if (toCentre.magnitude <= c.radius) continue;
				float along = System.Math.Clamp(Vector3.Dot(toCentre, d), 0f, maxDistance);
				if (Vector3.Distance(origin + d * along, c.transform.position) <= c.radius) return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Walks its object straight toward the destination at speed units a second while not stopped,
	/// turned the way it walks.
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;
		bool hasDestination, stopped;

		public void SetDestination(Vector3 target)
		{
			destination = target;
			hasDestination = true;
		}

		public void Stop() { stopped = true; }
		public void Resume() { stopped = false; }

		internal void Step(float deltaTime)
		{
			if (!hasDestination || stopped) return;
			Vector3 left = destination - transform.position;
			float step = speed * deltaTime;
			transform.LookAt(destination);
			transform.position = left.magnitude <= step ? destination : transform.position + left.normalized * step;
		}
	}
}
