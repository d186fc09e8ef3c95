/*
 * Writes a 0–1 input value to the named CrossPlatformInput axis, rescaled to -1–1: 0 gives -1, 0.5
 * gives 0, and 1 gives 1.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    public class InputAxisScrollbar : MonoBehaviour
    {
        public string axis;


        private void Update()
        {
        }

        public void HandleInput(float value)
        {
            CrossPlatformInputManager.SetAxis(axis, (value*2) - 1);
        }
    }
}
