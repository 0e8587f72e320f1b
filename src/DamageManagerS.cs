using UnityEngine;

/// <summary>
/// Health of the player or an enemy. An enemy whose HP reaches 0 reports its kill to the
/// GameManager and is hidden; the player's death is read by GameManagerScript.Update.
/// </summary>
public class DamageManagerS : MonoBehaviour
{
	public int HP = 100;

	public void ApplyDamage (int damage, bool headShot)
	{
		HP -= damage;
		if (HP <= 0 && GetComponent<AIScript> ()) 
		{
			GameManagerScript manager = GameObject.Find ("GameManager").GetComponent<GameManagerScript> ();
			manager.kill_Count++;
			if (headShot) 
			{
				manager.headShotCount++;
				manager.HSKBoolImage = true;
			} 
			else 
			{
				manager.bodyShotCount++;
				manager.BSKBoolImage = true;
			}
			// Lets Update bring the next endless wave once kill_Count reaches a multiple of 4.
			manager.EModeEnemy = false;
			manager.EnemyCountSlider ();
			gameObject.SetActive (false);
		}
	}
}
