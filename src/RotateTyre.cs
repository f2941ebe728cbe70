using UnityEngine;

public class RotateTyre : MonoBehaviour
{
    public string axis;
    public float speed;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Each value of axis matches only one branch, and speed is in degrees per frame, so the
        // spin rate depends on frame rate.
        if (axis == "x")
        {
            transform.Rotate(speed, 0, 0);
        }

        if (axis == "y")
        {
            transform.Rotate(0, speed, 0);
        }

        if (axis == "z")
        {
            transform.Rotate(0, 0, speed);
        }
    }
}
