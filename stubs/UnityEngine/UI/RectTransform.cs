// Stand-in for Unity's UnityEngine.RectTransform: a Transform with anchors, pivot and size. The anchored position is
// worked out from the local position and the parent's rect (so moving the Transform and setting anchoredPosition
// agree); a placeholder has no layout, so its size is zero until the code sets sizeDelta.
namespace UnityEngine
{
    public class RectTransform : Transform
    {
        private Vector2 anchorMinValue = new Vector2(0.5f, 0.5f);
        private Vector2 anchorMaxValue = new Vector2(0.5f, 0.5f);
        private Vector2 pivotValue = new Vector2(0.5f, 0.5f);
        private Vector2 sizeDeltaValue = Vector2.zero;

        public Vector2 anchorMin
        {
            get { return anchorMinValue; }
            set { anchorMinValue = value; }
        }

        public Vector2 anchorMax
        {
            get { return anchorMaxValue; }
            set { anchorMaxValue = value; }
        }

        public Vector2 pivot
        {
            get { return pivotValue; }
            set { pivotValue = value; }
        }

        public Vector2 sizeDelta
        {
            get { return sizeDeltaValue; }
            set { sizeDeltaValue = value; }
        }

        // The rect in local space, relative to the pivot.
        public Rect rect
        {
            get
            {
                Vector2 size = Size();
                return new Rect(-pivotValue.x * size.x, -pivotValue.y * size.y, size.x, size.y);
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
            return new Vector2(parentSize.x * (anchorMaxValue.x - anchorMinValue.x) + sizeDeltaValue.x,
                parentSize.y * (anchorMaxValue.y - anchorMinValue.y) + sizeDeltaValue.y);
        }

        private Vector2 AnchorReference()
        {
            RectTransform parentRect = parent as RectTransform;
            if (parentRect == null)
            {
                return Vector2.zero;
            }
            Vector2 parentSize = parentRect.Size();
            float minX = -parentRect.pivotValue.x * parentSize.x;
            float minY = -parentRect.pivotValue.y * parentSize.y;
            float ax = anchorMinValue.x + (anchorMaxValue.x - anchorMinValue.x) * pivotValue.x;
            float ay = anchorMinValue.y + (anchorMaxValue.y - anchorMinValue.y) * pivotValue.y;
            return new Vector2(minX + parentSize.x * ax, minY + parentSize.y * ay);
        }
    }
}
