using UnityEngine;

// The player's movement input: the scripts here only switch it on and off through enabled.
public class FPSInputController : MonoBehaviour
{
}
