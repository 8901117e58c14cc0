using UnityEngine;

/// <summary>
/// The eat button: newtimePressStarted counts the seconds it has been held, and release sets it
/// back to 0. The button's pointer events call OnPointerDown and OnPointerUp.
/// </summary>
public class ButtonLongPress : MonoBehaviour {

	public static float newtimePressStarted;
	bool pressed;

	public void OnPointerDown () {
		pressed = true;
	}

	public void OnPointerUp () {
		pressed = false;
		newtimePressStarted = 0;
	}

	void Update () {
		if (pressed) {
			newtimePressStarted += Time.deltaTime;
		}
	}
}
