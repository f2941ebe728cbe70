/*
 * Falls back to this hierarchy's root GameObject when LootAtObject is unset.
 */
using UnityEngine;

public class AS_RagdollReplace : MonoBehaviour
{
    public GameObject LootAtObject;

    private void Start()
    {
        if (LootAtObject == null)
        {
            LootAtObject = transform.root.gameObject;
        }
    }
}
