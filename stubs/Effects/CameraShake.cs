// Stands in for CameraShake, the outside camera-shake effect (global namespace): the game only enables it on
// the bullet camera; the stand-in does nothing.
using UnityEngine;

public class CameraShake : MonoBehaviour
{
}
