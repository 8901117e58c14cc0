// Plain stand-in of Unity's navigation (not Unity's code): there is no navigation mesh, so an agent
// walks straight toward its destination.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		Vector3 destination;
		bool hasDestination;
		bool stopped;

		public bool SetDestination (Vector3 target)
		{
			destination = target;
			hasDestination = true;
			return true;
		}

		public void Stop ()
		{
			stopped = true;
		}

		public void Resume ()
		{
			stopped = false;
		}

		/// <summary>Called by the player loop each frame: moves speed × deltaTime toward the destination.</summary>
		internal void Move (float deltaTime)
		{
			if (stopped || !hasDestination)
				return;
			Vector3 way = destination - transform.position;
			float left = way.magnitude, stride = speed * deltaTime;
			transform.position = left <= stride ? destination : transform.position + way * (stride / left);
		}
	}
}
