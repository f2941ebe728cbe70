using UnityEngine;
using ControlFreak2;

/// <summary>
/// The player's look and aim sway. The look pad's axes ("Mouse X", "Mouse Y", in degrees) turn the
/// player right and its camera up. Holdbreath(0) holds the breath and the aim stays still;
/// Holdbreath(1) breathes again and the aim sways by up to SwayAngle degrees either way.
/// </summary>
public class FPSController : MonoBehaviour
{
    public float SwayAngle = 0.3f;
    public float SwaySpeed = 0.3f;      // degrees per second
    float breath = 1f;
    float sway;
    float sway_target;
    Transform view;

    void Start()
    {
        view = GetComponentInChildren<Camera>(true).transform;
    }

    public void Holdbreath(float breathing)
    {
        breath = breathing;
    }

    void Update()
    {
        transform.Rotate(0f, CF2Input.GetAxis("Mouse X"), 0f);
        view.Rotate(-CF2Input.GetAxis("Mouse Y"), 0f, 0f);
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
