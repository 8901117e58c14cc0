// Small replacement of the animal-AI asset (not its code): an animal with a kind and a health. The
// prey does not move; it only takes damage, dies once and is counted.
using UnityEngine;

public class Emerald_Animal_AI : MonoBehaviour
{
	public static int chucken_counter, rabbit_counter, sheeps_counter, pig_counter;
	public static int ghazali_counter, rhino_counter, elephant_counter;

	/// <summary>chicken, rabbit, sheep, pig, gazelle, rhino or elephant.</summary>
	public string kind;
	public int health = 20;
	public bool isChickenDied;
	bool dead;

	/// <summary>At its first fall to 0 or less the animal dies: it is tagged "died" and its kind's counter rises.</summary>
	public void Damage (int amount)
	{
		health -= amount;
		if (dead || health > 0)
			return;
		dead = true;
		tag = "died";
		isChickenDied = true;
		switch (kind) {
		case "chicken": chucken_counter++; break;
		case "rabbit": rabbit_counter++; break;
		case "sheep": sheeps_counter++; break;
		case "pig": pig_counter++; break;
		case "gazelle": ghazali_counter++; break;
		case "rhino": rhino_counter++; break;
		case "elephant": elephant_counter++; break;
		}
	}
}
