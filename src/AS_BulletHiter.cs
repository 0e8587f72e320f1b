using UnityEngine;

/// <summary>
/// On a body-part collider: hands a bullet's damage to the DamageManagerS above it, saying whether
/// the part is the head.
/// </summary>
public class AS_BulletHiter : MonoBehaviour
{
	public bool HeadShot;
	public AudioClip HitSound;

	public virtual void OnHit (RaycastHit hit, AS_Bullet bullet)
	{
		DamageManagerS damage = GetComponentInParent<DamageManagerS> ();
		if (damage) 
		{
			damage.ApplyDamage (bullet.Damage, HeadShot);
		}
	}

	// Plays the part's impact sound at the hit point.
	public void AddAudio (Vector3 point)
	{
		if (HitSound) 
		{
			AudioSource.PlayClipAtPoint (HitSound, point);
		}
	}
}
