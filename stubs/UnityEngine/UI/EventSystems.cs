// Stand-in for Unity's UnityEngine.EventSystems: UIBehaviour (the base of the UI widgets) and EventSystem. The
// enabled EventSystem is EventSystem.current; IsPointerOverGameObject tells whether the mouse (or the touch with that
// finger id) lies inside the screen rect of an active Graphic under an enabled canvas, as the placeholders lay it
// out (a placeholder has no size, so only what the code sizes can be hit).
using UnityEngine.UI;

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        public static EventSystem current { get; private set; }

        private void OnEnable()
        {
            if (current == null)
            {
                current = this;
            }
        }

        private void OnDisable()
        {
            if (current == this)
            {
                current = null;
            }
        }

        public bool IsPointerOverGameObject()
        {
            return IsPointerOverGameObject(-1);
        }

        // pointerId: -1 the mouse, otherwise a touch's fingerId.
        public bool IsPointerOverGameObject(int pointerId)
        {
            Vector2 point;
            if (!TryGetPointer(pointerId, out point))
            {
                return false;
            }
            foreach (Graphic g in Object.FindObjectsOfType<Graphic>())
            {
                if (g.isActiveAndEnabled && Hits(g, point))
                {
                    return true;
                }
            }
            return false;
        }

        private static bool TryGetPointer(int pointerId, out Vector2 point)
        {
            if (pointerId < 0)
            {
                Vector3 mouse = Input.mousePosition;
                point = new Vector2(mouse.x, mouse.y);
                return true;
            }
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.fingerId == pointerId)
                {
                    point = touch.position;
                    return true;
                }
            }
            point = Vector2.zero;
            return false;
        }

        private static bool Hits(Graphic g, Vector2 point)
        {
            RectTransform rt = g.rectTransform;
            Canvas canvas = g.GetComponentInParent<Canvas>();
            if (rt == null || canvas == null || !canvas.isActiveAndEnabled)
            {
                return false;
            }
            Rect r = rt.rect;
            Vector3 scale = rt.lossyScale;
            Vector3 p = rt.position;
            float w = r.width * scale.x;
            float h = r.height * scale.y;
            if (w == 0f || h == 0f)
            {
                return false;
            }
            float x0 = p.x + r.x * scale.x;
            float y0 = p.y + r.y * scale.y;
            return InSpan(point.x, x0, w) && InSpan(point.y, y0, h);
        }

        private static bool InSpan(float v, float start, float length)
        {
            return length > 0f ? v >= start && v <= start + length : v <= start && v >= start + length;
        }
    }
}
