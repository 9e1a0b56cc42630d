// Stand-in for the Unity engine's UnityEngine.UI auto-layout (no Unity here): layout elements, layout groups (grid) and LayoutUtility.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public class RectOffset
    {
        public int left;
        public int right;
        public int top;
        public int bottom;

        public RectOffset() { }

        public int horizontal { get { return left + right; } }
        public int vertical { get { return top + bottom; } }
    }
}

namespace UnityEngine.UI
{
    public interface ILayoutElement
    {
        float minWidth { get; }
        float preferredWidth { get; }
        float minHeight { get; }
        float preferredHeight { get; }
        int layoutPriority { get; }
    }

    public interface ILayoutController
    {
    }

    public interface ILayoutGroup : ILayoutController { }

    public interface ILayoutIgnorer
    {
    }

    public class LayoutElement : UIBehaviour, ILayoutElement, ILayoutIgnorer
    {
        /// <summary>
        /// Unlike Unity, where each setter on a LayoutElement marks the layout for rebuild, these
        /// are plain auto-properties. A changed value reaches a parent group only through the
        /// per-frame fingerprint check in LayoutGroup.LateUpdate, and only when it changes a
        /// child's preferred size.
        /// </summary>
        public bool ignoreLayout { get; set; }
        public float minWidth { get; set; } = -1f;
        public float minHeight { get; set; } = -1f;
        public float preferredWidth { get; set; } = -1f;
        public float preferredHeight { get; set; } = -1f;
        public int layoutPriority { get; set; } = 1;
    }

    public static class LayoutUtility
    {
        // Value from the layout elements on rect: the highest priority wins, the largest value among equals;
        // negative values mean "not set".
        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue)
        {
            ILayoutElement source;
            return GetLayoutProperty(rect, property, defaultValue, out source);
        }

        public static float GetLayoutProperty(RectTransform rect, Func<ILayoutElement, float> property, float defaultValue, out ILayoutElement source)
        {
            source = null;
            if (rect == null)
                return 0f;
            float best = defaultValue;
            int bestPriority = int.MinValue;
            foreach (Component c in rect.GetComponents<Component>())
            {
                ILayoutElement e = c as ILayoutElement;
                if (e == null)
                    continue;
                Behaviour b = c as Behaviour;
                if (b != null && !b.isActiveAndEnabled)
                    continue;
                float v = property(e);
                if (v < 0f)
                    continue;
                if (e.layoutPriority > bestPriority)
                {
                    best = v;
                    bestPriority = e.layoutPriority;
                    source = e;
                }
                else if (e.layoutPriority == bestPriority && v > best)
                {
                    best = v;
                    source = e;
                }
            }
            return best;
        }

        public static float GetMinWidth(RectTransform rect) { return GetLayoutProperty(rect, e => e.minWidth, 0f); }
        public static float GetMinHeight(RectTransform rect) { return GetLayoutProperty(rect, e => e.minHeight, 0f); }

        public static float GetPreferredWidth(RectTransform rect)
        {
            return Mathf.Max(GetMinWidth(rect), GetLayoutProperty(rect, e => e.preferredWidth, 0f));
        }

        public static float GetPreferredHeight(RectTransform rect)
        {
            return Mathf.Max(GetMinHeight(rect), GetLayoutProperty(rect, e => e.preferredHeight, 0f));
        }
    }

    public abstract class LayoutGroup : UIBehaviour, ILayoutElement, ILayoutGroup
    {
        private RectOffset m_Padding = new RectOffset();
        /// <summary>
        /// Unity exposes this as a public childAlignment property. Here it is private and never
        /// reassigned, so GetAlignmentOnAxis always works from UpperLeft, giving 0 on both axes.
        /// </summary>
        private TextAnchor m_ChildAlignment = TextAnchor.UpperLeft;
        private int m_LastSignature;
        private Vector2 m_Preferred;
        private Vector2 m_Min;

        protected readonly List<RectTransform> m_RectChildren = new List<RectTransform>();

        public RectOffset padding
        {
            get { return m_Padding; }
            set { m_Padding = value ?? new RectOffset(); SetDirty(); }
        }

        protected RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        protected List<RectTransform> rectChildren
        {
            get { return m_RectChildren; }
        }

        public virtual float minWidth { get { return m_Min.x; } }
        public virtual float preferredWidth { get { return m_Preferred.x; } }
        public virtual float minHeight { get { return m_Min.y; } }
        public virtual float preferredHeight { get { return m_Preferred.y; } }
        public virtual int layoutPriority { get { return 0; } }

        /// <summary>
        /// totalFlexible is ignored. Unity stores it as the group's flexible size, and this stub
        /// has no flexible sizes at all.
        /// </summary>
        protected void SetLayoutInputForAxis(float totalMin, float totalPreferred, float totalFlexible, int axis)
        {
            m_Min[axis] = totalMin;
            m_Preferred[axis] = totalPreferred;
        }

        // Active children that take part in layout.
        public virtual void CalculateLayoutInputHorizontal()
        {
            m_RectChildren.Clear();
            Transform t = transform;
            for (int i = 0; i < t.childCount; i++)
            {
                RectTransform rt = t.GetChild(i) as RectTransform;
                if (rt == null || !rt.gameObject.activeInHierarchy)
                    continue;
                LayoutElement le = rt.GetComponent<LayoutElement>();
                if (le != null && le.enabled && le.ignoreLayout)
                    continue;
                m_RectChildren.Add(rt);
            }
        }

        public abstract void CalculateLayoutInputVertical();
        public abstract void SetLayoutHorizontal();
        public abstract void SetLayoutVertical();

        protected float GetAlignmentOnAxis(int axis)
        {
            if (axis == 0)
                return ((int)m_ChildAlignment % 3) * 0.5f;
            return ((int)m_ChildAlignment / 3) * 0.5f;
        }

        // Start of a block of requiredSpaceWithoutPadding inside the padded rect, from the left or top edge.
        protected float GetStartOffset(int axis, float requiredSpaceWithoutPadding)
        {
            float required = requiredSpaceWithoutPadding + (axis == 0 ? m_Padding.horizontal : m_Padding.vertical);
            Rect r = rectTransform.rect;
            float available = axis == 0 ? r.width : r.height;
            float surplus = available - required;
            return (axis == 0 ? m_Padding.left : m_Padding.top) + surplus * GetAlignmentOnAxis(axis);
        }

        // Places child on one axis: pos is measured from the parent's left or top edge, size is its extent.
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos, float size)
        {
            if (rect == null)
                return;
            Vector2 sd = rect.sizeDelta;
            if (sd[axis] != size)
            {
                sd[axis] = size;
                rect.sizeDelta = sd;
            }
            SetChildAlongAxis(rect, axis, pos);
        }

        /// <summary>
        /// The child's anchors are left as they are, whereas Unity moves them to the parent's
        /// upper-left corner. The position is worked out from the parent's rect, measured from the
        /// parent's pivot, as if the child's anchor point sat there.
        /// </summary>
        protected void SetChildAlongAxis(RectTransform rect, int axis, float pos)
        {
            if (rect == null)
                return;
            Rect pr = rectTransform.rect;
            Vector2 size = rect.sizeDelta;
            Vector2 piv = rect.pivot;
            Vector2 ap = rect.anchoredPosition;
            if (axis == 0)
                ap.x = pr.x + pos + size.x * piv.x;
            else
                ap.y = pr.y + pr.height - pos - size.y * (1f - piv.y);
            rect.anchoredPosition = ap;
        }

        protected void SetDirty()
        {
            m_LastSignature = 0;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetDirty();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetDirty();
        }

        // A cheap fingerprint of what the layout depends on; a change triggers a relayout.
        private int Signature()
        {
            unchecked
            {
                int h = 17;
                Rect r = rectTransform.rect;
                h = h * 31 + r.width.GetHashCode();
                h = h * 31 + r.height.GetHashCode();
                Transform t = transform;
                for (int i = 0; i < t.childCount; i++)
                {
                    Transform c = t.GetChild(i);
                    h = h * 31 + (c.gameObject.activeSelf ? 1 : 2);
                    RectTransform rt = c as RectTransform;
                    if (rt != null)
                    {
                        h = h * 31 + LayoutUtility.GetPreferredWidth(rt).GetHashCode();
                        h = h * 31 + LayoutUtility.GetPreferredHeight(rt).GetHashCode();
                    }
                }
                return h == 0 ? 1 : h;
            }
        }

        public void Relayout()
        {
            if (rectTransform == null)
                return;
            CalculateLayoutInputHorizontal();
            SetLayoutHorizontal();
            CalculateLayoutInputVertical();
            SetLayoutVertical();
        }

        /// <summary>
        /// Unity rebuilds layout through its rebuild queue during the canvas update. Here layout
        /// runs from LateUpdate whenever the fingerprint differs from the last one. SetDirty only
        /// zeroes the stored fingerprint, and Signature never returns 0, so the next LateUpdate
        /// always relays out.
        /// </summary>
        protected virtual void LateUpdate()
        {
            if (rectTransform == null)
                return;
            int s = Signature();
            if (s == m_LastSignature)
                return;
            m_LastSignature = s;
            Relayout();
        }
    }

    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        private float m_Spacing;

        public bool childForceExpandWidth = true;
        public bool childForceExpandHeight = true;
        public bool childControlWidth = true;
        public bool childControlHeight = true;

        public float spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; SetDirty(); }
        }
    }

    public class GridLayoutGroup : LayoutGroup
    {
        public enum Corner { UpperLeft = 0, UpperRight = 1, LowerLeft = 2, LowerRight = 3 }
        public enum Axis { Horizontal = 0, Vertical = 1 }
        public enum Constraint { Flexible = 0, FixedColumnCount = 1, FixedRowCount = 2 }

        private Vector2 m_CellSize = new Vector2(100f, 100f);
        private Vector2 m_Spacing = Vector2.zero;
        private Constraint m_Constraint = Constraint.Flexible;
        /// <summary>
        /// Unity has a public constraintCount. Here it is private and never reassigned, so
        /// FixedColumnCount and FixedRowCount always use 2.
        /// </summary>
        private int m_ConstraintCount = 2;

        /// <summary>
        /// In Unity, startCorner and startAxis are properties that mark the layout dirty. These are
        /// plain fields, and the fingerprint does not include them, so changing one shows only
        /// after something else changes the fingerprint or Relayout is called.
        /// </summary>
        public Corner startCorner = Corner.UpperLeft;
        public Axis startAxis = Axis.Horizontal;

        public Vector2 cellSize
        {
            get { return m_CellSize; }
            set { m_CellSize = value; SetDirty(); }
        }

        public Vector2 spacing
        {
            get { return m_Spacing; }
            set { m_Spacing = value; SetDirty(); }
        }

        public Constraint constraint
        {
            get { return m_Constraint; }
            set { m_Constraint = value; SetDirty(); }
        }

        // Columns that fit the current width (or that the constraint fixes).
        private int Columns()
        {
            int n = rectChildren.Count;
            if (m_Constraint == Constraint.FixedColumnCount)
                return m_ConstraintCount;
            if (m_Constraint == Constraint.FixedRowCount)
                return Mathf.Max(1, Mathf.CeilToInt(n / (float)m_ConstraintCount));
            float width = rectTransform.rect.width;
            int fit = Mathf.FloorToInt((width - padding.horizontal + m_Spacing.x + 0.001f) / (m_CellSize.x + m_Spacing.x));
            return Mathf.Max(1, fit);
        }

        public override void CalculateLayoutInputHorizontal()
        {
            base.CalculateLayoutInputHorizontal();
            int n = rectChildren.Count;
            int minCols;
            int prefCols;
            if (m_Constraint == Constraint.FixedColumnCount)
                minCols = prefCols = m_ConstraintCount;
            else if (m_Constraint == Constraint.FixedRowCount)
                minCols = prefCols = Mathf.CeilToInt(n / (float)m_ConstraintCount - 0.001f);
            else
            {
                minCols = 1;
                prefCols = Mathf.CeilToInt(Mathf.Sqrt(n));
            }
            SetLayoutInputForAxis(
                padding.horizontal + (m_CellSize.x + m_Spacing.x) * minCols - m_Spacing.x,
                padding.horizontal + (m_CellSize.x + m_Spacing.x) * prefCols - m_Spacing.x,
                -1f, 0);
        }

        public override void CalculateLayoutInputVertical()
        {
            int n = rectChildren.Count;
            int rows;
            if (m_Constraint == Constraint.FixedRowCount)
                rows = m_ConstraintCount;
            else
                rows = Mathf.CeilToInt(n / (float)Columns() - 0.001f);
            float h = padding.vertical + (m_CellSize.y + m_Spacing.y) * rows - m_Spacing.y;
            SetLayoutInputForAxis(h, h, -1f, 1);
        }

        public override void SetLayoutHorizontal()
        {
            SetCells(0);
        }

        public override void SetLayoutVertical()
        {
            SetCells(1);
        }

        private void SetCells(int axis)
        {
            int n = rectChildren.Count;
            if (n == 0)
                return;
            int cols = Mathf.Min(Columns(), n);
            int rows = Mathf.CeilToInt(n / (float)cols - 0.001f);
            int cellsX = startAxis == Axis.Horizontal ? cols : Mathf.CeilToInt(n / (float)rows - 0.001f);
            int cellsY = startAxis == Axis.Horizontal ? rows : Mathf.Min(rows, n);
            if (startAxis == Axis.Vertical)
            {
                cellsY = m_Constraint == Constraint.FixedRowCount ? m_ConstraintCount : rows;
                cellsX = Mathf.CeilToInt(n / (float)cellsY - 0.001f);
            }
            float needX = cellsX * m_CellSize.x + (cellsX - 1) * m_Spacing.x;
            float needY = cellsY * m_CellSize.y + (cellsY - 1) * m_Spacing.y;
            float start = GetStartOffset(axis, axis == 0 ? needX : needY);
            bool flipX = startCorner == Corner.UpperRight || startCorner == Corner.LowerRight;
            bool flipY = startCorner == Corner.LowerLeft || startCorner == Corner.LowerRight;
            for (int i = 0; i < n; i++)
            {
                int x;
                int y;
                if (startAxis == Axis.Horizontal)
                {
                    x = i % cellsX;
                    y = i / cellsX;
                }
                else
                {
                    x = i / cellsY;
                    y = i % cellsY;
                }
                if (flipX)
                    x = cellsX - 1 - x;
                if (flipY)
                    y = cellsY - 1 - y;
                if (axis == 0)
                    SetChildAlongAxis(rectChildren[i], 0, start + (m_CellSize.x + m_Spacing.x) * x, m_CellSize.x);
                else
                    SetChildAlongAxis(rectChildren[i], 1, start + (m_CellSize.y + m_Spacing.y) * y, m_CellSize.y);
            }
        }
    }
}
