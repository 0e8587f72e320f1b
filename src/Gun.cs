using UnityEngine;

/// <summary>
/// The player's rifle. Clip is the rounds loaded and ClipSize the reserve; GamePlay_UIScript shows
/// them as " reserve/clip" and refills an empty clip from the reserve.
/// </summary>
public class Gun : MonoBehaviour 
{
	public int Clip = 3;
	public int ClipSize = 30;

	// Called by the fire button.
	public void Shoot ()
	{
		if (Clip <= 0) 
		{
			return;
		}
		// Only story mode counts rounds: endless mode hides the bullet UI and never refills the clip.
		if (PlayerPrefs.GetString ("SceneName") == "SMode") 
		{
			Clip--;
		}
		RaycastHit hit;
		if (Physics.Raycast (transform.position, transform.forward, out hit)) 
		{
			AS_BulletHiter hiter = hit.collider.GetComponent<AS_BulletHiter> ();
			if (hiter) 
			{
				hiter.OnHit (hit, GetComponent<AS_Bullet> ());
			}
		}
	}
}
