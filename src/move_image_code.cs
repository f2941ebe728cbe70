/*
 * Glides this UI element toward toward_point's local position. Enabling it caches its
 * RectTransform and sets move_bool, after which each frame eases there with SmoothDamp.
 */
using UnityEngine;
using UnityEngine.UI;

public class move_image_code : MonoBehaviour
{
    RectTransform faceButton;
    public RectTransform toward_point;
    public bool move_bool;

    /// <summary>
    /// SmoothDamp updates this by ref, so it must persist across frames.
    /// </summary>
    Vector3 buttonVelocity = Vector3.zero;
    float smoothTime = 0.2f;
    public void butn_move()
    {
        faceButton = GetComponent<RectTransform>();
        move_bool = true;
    }
    void OnEnable()
    {
        butn_move();
    }
    // Update is called once per frame

    void Update()
    {
        if (move_bool)
        {

            faceButton.localPosition = Vector3.SmoothDamp(faceButton.localPosition, toward_point.localPosition, ref buttonVelocity, smoothTime);
        }
    }
}
