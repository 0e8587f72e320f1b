using UnityEngine;

// The player's first-person movement: the scripts here only switch it on and off through enabled.
public class FPSController : MonoBehaviour
{
}
