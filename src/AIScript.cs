using UnityEngine;

/// <summary>
/// An active enemy: once the level has started and until it is decided, it hurts the player every
/// AttackRate seconds. Its first attack raises the enemy shout.
/// </summary>
public class AIScript : MonoBehaviour
{
	public float AttackRate = 3f;
	public int AttackDamage = 4;
	float attackTime;
	bool hasAttacked;
	GameManagerScript GameManager;
	DamageManagerS PlayerHealth;

	void Start ()
	{
		GameManager = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ();
		PlayerHealth = GameObject.Find ("Player").GetComponent<DamageManagerS> ();
	}

	void Update ()
	{
		if (!GameManager.GameStart || GameManager.timestop) 
		{
			return;
		}
		attackTime += Time.deltaTime;
		if (attackTime >= AttackRate) 
		{
			attackTime = 0;
			if (!hasAttacked) 
			{
				GameManagerScript.isShouting = true;
				hasAttacked = true;
			}
			PlayerHealth.ApplyDamage (AttackDamage, false);
		}
	}
}
