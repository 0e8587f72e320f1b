/*
 * Sets LootAtObject to the hierarchy's root object when it is left unassigned.
 */
using UnityEngine;


public class AS_RagdollReplace : MonoBehaviour
{
    public GameObject LootAtObject;

    void Start()
    {
        if (LootAtObject == null)
            LootAtObject = transform.root.gameObject;
    }
}
