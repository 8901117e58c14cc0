using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Types the story of its Text a letter at a time as timeElapsed grows; setting timeElapsed back to
/// 0 types it again from the start.
/// </summary>
public class TypeWriting : MonoBehaviour {

	public static float timeElapsed;
	const float lettersPerSecond = 20;
	Text story_text;
	string story;

	void Start () {
		story_text = GetComponent<Text> ();
		story = story_text.text;
	}

	void Update () {
		timeElapsed += Time.deltaTime;
		story_text.text = story.Substring (0, Math.Min (story.Length, (int)(timeElapsed * lettersPerSecond)));
	}
}
