// Stands in for Control Freak 2's on-screen touch controls (namespace ControlFreak2): only the flag the game
// writes; nothing reads touches.
using UnityEngine;

namespace ControlFreak2
{
    public class TouchControl : MonoBehaviour
    {
        /// <summary>When true the control ignores direct touches.</summary>
        public bool cantBeControlledDirectly;
    }

    public class TouchButton : TouchControl
    {
    }

    public class TouchTrackPad : TouchControl
    {
    }
}
