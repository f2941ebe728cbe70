/*
 * Deactivates its object self_off_val seconds after each time it is enabled.
 */
using UnityEngine;

public class self_off : MonoBehaviour
{
    public float self_off_val;
    void OnEnable()
    {
        Invoke("turn_off", self_off_val);
    }
    void turn_off()
    {
        this.gameObject.SetActive(false);
    }
}
