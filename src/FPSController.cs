using UnityEngine;

/// <summary>
/// The player's aim sway. Holdbreath(0) holds the breath and the aim stays still; Holdbreath(1)
/// breathes again and the aim sways by up to SwayAngle degrees either way.
/// </summary>
public class FPSController : MonoBehaviour
{
    public float SwayAngle = 0.3f;
    public float SwaySpeed = 0.3f;      // degrees per second
    float breath = 1f;
    float sway;
    float sway_target;

    public void Holdbreath(float val)
    {
        breath = val;
    }

    void Update()
    {
        // A held breath keeps the aim where it is.
        if (breath == 0)
        {
            return;
        }
        if (sway == sway_target)
        {
            sway_target = sway_target > 0 ? -SwayAngle : SwayAngle;
        }
        float next = Mathf.MoveTowards(sway, sway_target, SwaySpeed * Time.deltaTime);
        transform.Rotate(next - sway, 0f, 0f);
        sway = next;
    }
}
