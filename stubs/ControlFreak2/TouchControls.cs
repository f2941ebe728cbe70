// Stands in for Control Freak 2's on-screen touch controls (namespace ControlFreak2): a button sets its bound
// CF2 button, the look pad hands a drag on as the look axes; nothing reads real touches.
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
        /// <summary>Stand-in only: a drag of dx degrees right and dy up, read in the next frame as the look axes
        /// "Mouse X" and "Mouse Y"; ignored while the pad is hidden or cantBeControlledDirectly is set.</summary>
        public void Drag(float dx, float dy)
        {
            if (cantBeControlledDirectly || !isActiveAndEnabled)
            {
                return;
            }
            CF2Input.MoveAxis("Mouse X", dx);
            CF2Input.MoveAxis("Mouse Y", dy);
        }
    }
}
