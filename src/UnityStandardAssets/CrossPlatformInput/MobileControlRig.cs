/*
 * Activates every child control of this rig each time it is enabled, and because of
 * ExecuteInEditMode this also happens in the editor. At Start it makes sure the scene has an
 * EventSystem with a StandaloneInputModule, and creates one if none is found.
 * CheckEnableControlRig always passes true, so nothing here ever deactivates the children.
 */
using UnityEngine;

namespace UnityStandardAssets.CrossPlatformInput
{
    [ExecuteInEditMode]
    public class MobileControlRig : MonoBehaviour
    {
        private void OnEnable()
        {
            CheckEnableControlRig();
        }

        // Use this for initialization
        private void Start()
        {
            // find or create an event system
            // - android controls rely on both the event system (for raycasting, clicking and focus)
            // - as well as the CrossPlatformInput buttons.
            var eventSystem = FindObjectOfType<UnityEngine.EventSystems.EventSystem>();
            // A new event system is created only when none exists, so a scene never gets a second
            // one from this rig.
            if (eventSystem == null)
            {
                var eventObj = new GameObject("EventSystem");
                eventObj.AddComponent<UnityEngine.EventSystems.EventSystem>();
                eventObj.AddComponent<UnityEngine.EventSystems.StandaloneInputModule>();
            }
        }

        private void CheckEnableControlRig() {
            EnableControlRig(true);
        }

        private void EnableControlRig(bool enabled)
        {
            // Only direct children are toggled; deeper objects keep their own active flags and
            // simply follow their parent's state.
            foreach (Transform child in transform)
            {
                child.gameObject.SetActive(enabled);
            }
        }
    }
}
