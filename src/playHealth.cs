using UnityEngine;

/// <summary>
/// The player's health, stamina and hunger. A level starts with all three full; GamePlay fails the
/// level when any is 0 or less.
/// </summary>
public class playHealth : MonoBehaviour {

	public static float Player_health;

	void Start () {
		Player_health = 100;
		PlayerPrefs.SetFloat ("stemina", 100);
		PlayerPrefs.SetFloat ("hungry", 100);
	}
}
