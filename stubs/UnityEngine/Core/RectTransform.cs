// Stand-in for the Unity engine's UnityEngine.RectTransform (no Unity here): a Transform with a UI rectangle (stored values, anchors taken as equal).
using System;

namespace UnityEngine
{
    public class RectTransform : Transform
    {
        public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }

        Vector2 size = new Vector2(100f, 100f);
        Vector2 piv = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);

        // The anchored position is kept in the local position (anchors at the parent's pivot).
        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; return new Vector2(p.x, p.y); }
            set { Vector3 p = localPosition; localPosition = new Vector3(value.x, value.y, p.z); }
        }

        public Vector3 anchoredPosition3D
        {
            get { return localPosition; }
            set { localPosition = value; }
        }

        public Vector2 sizeDelta
        {
            get { return size; }
            set { size = value; Changed(); }
        }

        public Vector2 pivot
        {
            get { return piv; }
            set { piv = value; Changed(); }
        }

        public Rect rect
        {
            // sizeDelta is taken as the whole size, and anchorMin and anchorMax are never read. In
            // Unity sizeDelta is added to the distance between the anchors, so the two agree only
            // when both anchors sit at one point.
            get { return new Rect(-piv.x * size.x, -piv.y * size.y, size.x, size.y); }
        }

        public Vector2 offsetMin
        {
            get { Vector2 a = anchoredPosition; return new Vector2(a.x - size.x * piv.x, a.y - size.y * piv.y); }
            set
            {
                Vector2 max = offsetMax;
                SetFromOffsets(value, max);
            }
        }

        public Vector2 offsetMax
        {
            get { Vector2 a = anchoredPosition; return new Vector2(a.x + size.x * (1f - piv.x), a.y + size.y * (1f - piv.y)); }
            set
            {
                Vector2 min = offsetMin;
                SetFromOffsets(min, value);
            }
        }

        void SetFromOffsets(Vector2 min, Vector2 max)
        {
            size = new Vector2(max.x - min.x, max.y - min.y);
            anchoredPosition = new Vector2(min.x + size.x * piv.x, min.y + size.y * piv.y);
        }

        public void SetSizeWithCurrentAnchors(Axis axis, float value)
        {
            if (axis == Axis.Horizontal) size = new Vector2(value, size.y);
            else size = new Vector2(size.x, value);
            Changed();
        }

        // Places the rectangle against one edge of the parent's rectangle, inset by the given distance.
        public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float value)
        {
            // Only size and anchored position change here. Unity also moves both anchors to the
            // chosen edge of the parent.
            RectTransform p = parent as RectTransform;
            Rect pr = ReferenceEquals(p, null) ? new Rect(0f, 0f, 0f, 0f) : p.rect;
            Vector2 a = anchoredPosition;
            if (edge == Edge.Left || edge == Edge.Right)
            {
                size = new Vector2(value, size.y);
                float left = edge == Edge.Left ? pr.x + inset : pr.x + pr.width - inset - value;
                anchoredPosition = new Vector2(left + value * piv.x, a.y);
            }
            else
            {
                size = new Vector2(size.x, value);
                float bottom = edge == Edge.Bottom ? pr.y + inset : pr.y + pr.height - inset - value;
                anchoredPosition = new Vector2(a.x, bottom + value * piv.y);
            }
            Changed();
        }

        public void GetLocalCorners(Vector3[] fourCornersArray)
        {
            if (fourCornersArray == null || fourCornersArray.Length < 4) { Debug.LogError("Calling GetLocalCorners with an array that is null or has less than 4 elements."); return; }
            Rect r = rect;
            fourCornersArray[0] = new Vector3(r.x, r.y, 0f);
            fourCornersArray[1] = new Vector3(r.x, r.y + r.height, 0f);
            fourCornersArray[2] = new Vector3(r.x + r.width, r.y + r.height, 0f);
            fourCornersArray[3] = new Vector3(r.x + r.width, r.y, 0f);
        }

        public void GetWorldCorners(Vector3[] fourCornersArray)
        {
            GetLocalCorners(fourCornersArray);
            if (fourCornersArray == null || fourCornersArray.Length < 4) return;
            for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
        }
    }

    // Screen points are world points here (no cameras render): converts through the rectangle's transform.
    public static class RectTransformUtility
    {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 p = rect.InverseTransformPoint(new Vector3(screenPoint.x, screenPoint.y, 0f));
            localPoint = new Vector2(p.x, p.y);
            // cam is ignored and the result is always true. Unity projects through the camera and
            // gives false when the point can't reach the rectangle's plane.
            return true;
        }

        public static bool ScreenPointToWorldPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector3 worldPoint)
        {
            worldPoint = new Vector3(screenPoint.x, screenPoint.y, rect.position.z);
            return true;
        }
    }
}
