// Stand-in for Unity's UnityEngine.RectTransform: a Transform with anchors, pivot and size. The anchored position is
// worked out from the local position and the parent's rect (so moving the Transform and setting anchoredPosition
// agree); a placeholder has no layout, so its size is zero until the code sets sizeDelta.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);

        public Vector2 sizeDelta { get; set; }

        // The rect in local space, relative to the pivot.
        public Rect rect
        {
            get
            {
                Vector2 size = Size();
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        // The pivot's position relative to the reference point that the anchors give in the parent's rect.
        public Vector2 anchoredPosition
        {
            get
            {
                Vector2 reference = AnchorReference();
                Vector3 local = localPosition;
                return new Vector2(local.x - reference.x, local.y - reference.y);
            }
            set
            {
                Vector2 reference = AnchorReference();
                Vector3 local = localPosition;
                localPosition = new Vector3(reference.x + value.x, reference.y + value.y, local.z);
            }
        }

        private Vector2 Size()
        {
            Vector2 parentSize = Vector2.zero;
            RectTransform parentRect = parent as RectTransform;
            if (parentRect != null)
            {
                parentSize = parentRect.Size();
            }
            return new Vector2(parentSize.x * (anchorMax.x - anchorMin.x) + sizeDelta.x,
                parentSize.y * (anchorMax.y - anchorMin.y) + sizeDelta.y);
        }

        private Vector2 AnchorReference()
        {
            RectTransform parentRect = parent as RectTransform;
            if (parentRect == null)
            {
                return Vector2.zero;
            }
            Vector2 parentSize = parentRect.Size();
            float minX = -parentRect.pivot.x * parentSize.x;
            float minY = -parentRect.pivot.y * parentSize.y;
            float ax = anchorMin.x + (anchorMax.x - anchorMin.x) * pivot.x;
            float ay = anchorMin.y + (anchorMax.y - anchorMin.y) * pivot.y;
            return new Vector2(minX + parentSize.x * ax, minY + parentSize.y * ay);
        }
    }
}
