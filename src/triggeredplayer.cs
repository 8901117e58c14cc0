using UnityEngine;

/// <summary>
/// Holds whether the player is being hit; FollowLead clears it when a level starts.
/// </summary>
public class triggeredplayer : MonoBehaviour {

	public static bool isHitting;
}
