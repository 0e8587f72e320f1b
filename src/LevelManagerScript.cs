using UnityEngine;

// The level manager that MainMenuUIManagerScript keeps a field for; nothing here calls it.
public class LevelManagerScript : MonoBehaviour
{
}
