using UnityEngine;

// The gun's bullet: the damage a hit hands on.
public class AS_Bullet : MonoBehaviour
{
	public int Damage = 100;
}
