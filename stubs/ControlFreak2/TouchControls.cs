// Stands in for Control Freak 2's on-screen touch controls (namespace ControlFreak2): the flag the game writes
// and the CF2 button that a button is bound to; nothing reads touches.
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
        /// <summary>The CF2 button (as GetButtonDown reads it) that a press of this control sets.</summary>
        public string buttonName;
    }

    public class TouchTrackPad : TouchControl
    {
    }
}
