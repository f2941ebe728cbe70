// Stands in for Control Freak 2 (namespace ControlFreak2), the touch-input asset: CF2Input answers only the
// buttons and keys that the host or a test presses through PressButton, PressKey and HoldKey, and the axes
// that a touch control moves.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ControlFreak2
{
    public static class CF2Input
    {
        // Name or key -> the frame in which it reads as pressed. Keyed by frame, so a press goes stale
        // on its own once that frame is over.
        private static readonly Dictionary<string, int> buttonDownFrame = new Dictionary<string, int>();
        private static readonly Dictionary<KeyCode, int> keyFrame = new Dictionary<KeyCode, int>();
        private static readonly HashSet<KeyCode> heldKeys = new HashSet<KeyCode>();
        private static readonly Dictionary<string, (int frame, float value)> axes = new Dictionary<string, (int, float)>();
        private static int lastFrame;

        // Engine.Reset sets Time.frameCount back to 0; a frame count lower than the last one seen means the
        // engine was reset, so everything pressed or held before is forgotten.
        private static void Sync()
        {
            if (Time.frameCount < lastFrame)
            {
                Reset();
            }
            lastFrame = Time.frameCount;
        }

        /// <summary>Stand-in only: a touch on the control bound to name: GetButtonDown(name) is true during the
        /// next frame, if such a control is shown and enabled.</summary>
        public static void PressButton(string name)
        {
            Sync();
            if (Object.FindObjectsOfType<TouchButton>().Any(b => b.buttonName == name && b.isActiveAndEnabled))
            {
                buttonDownFrame[name] = Time.frameCount + 1;
            }
        }

        /// <summary>Stand-in only: GetAxis(name) reads value during the next frame.</summary>
        internal static void MoveAxis(string name, float value)
        {
            Sync();
            axes[name] = (Time.frameCount + 1, value);
        }

        /// <summary>Stand-in only: GetKey(key) is true during the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Sync();
            keyFrame[key] = Time.frameCount + 1;
        }

        /// <summary>Stand-in only: holds the key down (GetKey true every frame) until released.</summary>
        public static void HoldKey(KeyCode key, bool down)
        {
            Sync();
            if (down)
            {
                heldKeys.Add(key);
            }
            else
            {
                heldKeys.Remove(key);
            }
        }

        /// <summary>Stand-in only: forgets every press and held key.</summary>
        public static void Reset()
        {
            buttonDownFrame.Clear();
            keyFrame.Clear();
            heldKeys.Clear();
            axes.Clear();
        }

        public static bool GetButtonDown(string buttonName)
        {
            Sync();
            return buttonDownFrame.TryGetValue(buttonName, out int frame) && frame == Time.frameCount;
        }

        public static float GetAxis(string axisName)
        {
            Sync();
            return axes.TryGetValue(axisName, out var axis) && axis.frame == Time.frameCount ? axis.value : 0f;
        }

        public static bool GetKey(KeyCode keyCode)
        {
            Sync();
            return heldKeys.Contains(keyCode)
                || (keyFrame.TryGetValue(keyCode, out int frame) && frame == Time.frameCount);
        }
    }
}
