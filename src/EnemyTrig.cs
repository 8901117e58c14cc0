using UnityEngine;

/// <summary>
/// Sits on the player with a trigger box and reports the prey that comes into it, for FollowLead.
/// </summary>
public class EnemyTrig : MonoBehaviour {

	public static bool isPlayer_trig;
	Transform prey;

	public Transform GetPos () {
		return prey;
	}

	void OnTriggerEnter (Collider other) {
		if (other.GetComponent<Emerald_Animal_AI> () != null) {
			prey = other.transform;
			isPlayer_trig = true;
		}
	}

	void OnTriggerExit (Collider other) {
		if (other.transform == prey) {
			isPlayer_trig = false;
		}
	}
}
