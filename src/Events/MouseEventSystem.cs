/*
 * Turns the engine's mouse-up clicks on its object into MouseEvent calls: CLICK on every click,
 * plus DOUBLE_CLICK when hasDoubleClick is set and the previous click came less than 0.3 seconds
 * earlier.
 */
using UnityEngine;

namespace EduUtils.Events
{
    public enum MouseEventType
    {
        CLICK,
        DOUBLE_CLICK
    }

    public delegate void MouseEventDelegate(GameObject target, MouseEventType type);

    public class MouseEventSystem : MonoBehaviour
    {
        private float lastClickTime = float.NegativeInfinity;

        public bool hasDoubleClick;

        public event MouseEventDelegate MouseEvent;

        // Called by the engine when the object is clicked.
        private void OnMouseUpAsButton()
        {
            MouseEvent?.Invoke(gameObject, MouseEventType.CLICK);
            if (hasDoubleClick && Time.time - lastClickTime < 0.3f)
            {
                MouseEvent?.Invoke(gameObject, MouseEventType.DOUBLE_CLICK);
            }
            // Updated on every click, so three quick clicks raise DOUBLE_CLICK twice.
            lastClickTime = Time.time;
        }
    }
}
