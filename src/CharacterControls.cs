using UnityEngine;

/// <summary>
/// The player's controls; FollowLead reads whether the player runs.
/// </summary>
public class CharacterControls : MonoBehaviour {

	public bool _running;
}
