// Stands in for TweenScale, the outside scale tween (global namespace): the game only enables it (a muzzle
// flash); the stand-in does nothing.
using UnityEngine;

public class TweenScale : MonoBehaviour
{
}
