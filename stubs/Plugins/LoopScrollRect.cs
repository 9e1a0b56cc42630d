// Stand-in for the LoopScrollRect UGUI extension (recycling scroll list; no such package here): builds cells from a prefab by name, tells each its index with SendMessage("ScrollCellIndex", i), and adds or drops cells at the ends as the view needs.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [Serializable]
    public class LoopScrollPrefabSource
    {
        public string prefabName;
        public int poolSize = 5;

        private string loadedName;
        private GameObject prefab;
        private readonly Stack<GameObject> pool = new Stack<GameObject>();

        // A cell from the pool, or a new copy of Resources/<prefabName>.
        public virtual GameObject GetObject()
        {
            if (loadedName != prefabName)
            {
                pool.Clear();
                prefab = Resources.Load<GameObject>(prefabName);
                loadedName = prefabName;
            }
            while (pool.Count > 0)
            {
                GameObject pooled = pool.Pop();
                if (pooled != null)
                {
                    pooled.SetActive(true);
                    return pooled;
                }
            }
            if (prefab == null)
            {
                Debug.LogError("LoopScrollPrefabSource: no prefab at " + prefabName);
                return null;
            }
            return Object.Instantiate(prefab);
        }

        // Keeps up to poolSize cells for reuse and destroys the rest.
        public virtual void ReturnObject(Transform cell)
        {
            // The package's ReturnObject first sends the cell SendMessage("ScrollCellReturn") and
            // then hands it back to the pool. This stub sends no such message, so a cell's own
            // clean-up for it never runs here.
            if (cell == null)
            {
                return;
            }
            if (pool.Count < poolSize && loadedName == prefabName)
            {
                cell.gameObject.SetActive(false);
                pool.Push(cell.gameObject);
            }
            else
            {
                Object.Destroy(cell.gameObject);
            }
        }
    }

    /// <summary>
    /// This stub takes no drag, scroll-wheel or scrollbar input and has no inertia or elasticity.
    /// The package's LoopScrollRect handles dragging and scrolling itself, as ScrollRect does. Here
    /// the content moves only through the refill, alignment and cell add or drop steps.
    /// </summary>
    public abstract class LoopScrollRect : UIBehaviour
    {
        public LoopScrollPrefabSource prefabSource = new LoopScrollPrefabSource();
        // Number of cells; a negative count means no end.
        public int totalCount;
        // How far past the view cells may reach before they are dropped.
        public float threshold = 100f;
        public RectTransform content;
        public RectTransform viewport;

        protected int itemTypeStart = 0;
        protected int itemTypeEnd = 0;
        // -1 when cells run downwards (vertical), 1 when they run rightwards (horizontal).
        protected int directionSign = 0;
        protected GridLayoutGroup m_GridLayout = null;

        // A row only runs this many cell builds in one refill, so a list of zero-size cells ends.
        private const int MaxCellsPerFill = 500;

        protected abstract float GetSize(RectTransform item);
        protected abstract float GetDimension(Vector2 vector);
        protected abstract Vector2 GetVector(float value);
        protected abstract bool UpdateItems(Bounds viewBounds, Bounds contentBounds);

        // Gap between cells, from the content's layout group.
        protected float contentSpacing
        {
            get
            {
                if (content == null)
                {
                    return 0f;
                }
                if (m_GridLayout != null)
                {
                    return GetDimension(m_GridLayout.spacing);
                }
                HorizontalOrVerticalLayoutGroup group = content.GetComponent<HorizontalOrVerticalLayoutGroup>();
                return group != null ? group.spacing : 0f;
            }
        }

        protected RectTransform viewRect
        {
            get { return viewport != null ? viewport : (RectTransform)transform; }
        }

        protected override void Awake()
        {
            base.Awake();
            if (content != null)
            {
                m_GridLayout = content.GetComponent<GridLayoutGroup>();
            }
        }

        public void ClearCells()
        {
            itemTypeStart = 0;
            itemTypeEnd = 0;
            if (content == null)
            {
                return;
            }
            for (int i = content.childCount - 1; i >= 0; i--)
            {
                prefabSource.ReturnObject(content.GetChild(i));
            }
            content.DetachChildren();
            Relayout();
        }

        // Starts the list at cell "offset", its first cell at the start of the view.
        public void RefillCells(int offset = 0)
        {
            if (content == null)
            {
                return;
            }
            ClearCells();
            itemTypeStart = offset;
            itemTypeEnd = offset;
            if (totalCount >= 0 && itemTypeStart > totalCount)
            {
                itemTypeStart = itemTypeEnd = totalCount;
            }
            float viewSize = Mathf.Abs(GetDimension(viewRect.rect.size));
            float filled = 0f;
            for (int n = 0; n < MaxCellsPerFill && filled < viewSize + threshold; n++)
            {
                float size = NewItemAtEnd();
                if (size <= 0f)
                {
                    break;
                }
                filled += size;
            }
            AlignContent(true);
        }

        // Starts the list so that cell totalCount-1-offset ends at the end of the view.
        public void RefillCellsFromEnd(int offset = 0)
        {
            if (content == null)
            {
                return;
            }
            ClearCells();
            if (totalCount < 0)
            {
                RefillCells(offset);
                return;
            }
            itemTypeStart = itemTypeEnd = Mathf.Max(0, totalCount - offset);
            float viewSize = Mathf.Abs(GetDimension(viewRect.rect.size));
            float filled = 0f;
            for (int n = 0; n < MaxCellsPerFill && filled < viewSize + threshold; n++)
            {
                float size = NewItemAtStart();
                if (size <= 0f)
                {
                    break;
                }
                filled += size;
            }
            AlignContent(false);
        }

        protected float NewItemAtStart()
        {
            if (content == null || (totalCount >= 0 && itemTypeStart <= 0))
            {
                return 0f;
            }
            RectTransform cell = InstantiateNextItem(itemTypeStart - 1);
            if (cell == null)
            {
                return 0f;
            }
            itemTypeStart--;
            cell.SetAsFirstSibling();
            return KeepInPlace(ChildOrNull(1), () => Relayout(), CellSize(cell));
        }

        protected float DeleteItemAtStart()
        {
            if (content == null || content.childCount <= 1)
            {
                return 0f;
            }
            RectTransform cell = (RectTransform)content.GetChild(0);
            float size = CellSize(cell);
            return KeepInPlace(content.GetChild(1), () =>
            {
                cell.SetParent(null, false);
                prefabSource.ReturnObject(cell);
                itemTypeStart++;
                Relayout();
            }, size);
        }

        protected float NewItemAtEnd()
        {
            if (content == null || (totalCount >= 0 && itemTypeEnd >= totalCount))
            {
                return 0f;
            }
            RectTransform cell = InstantiateNextItem(itemTypeEnd);
            if (cell == null)
            {
                return 0f;
            }
            itemTypeEnd++;
            cell.SetAsLastSibling();
            return KeepInPlace(content.childCount > 1 ? content.GetChild(0) : null, () => Relayout(), CellSize(cell));
        }

        protected float DeleteItemAtEnd()
        {
            if (content == null || content.childCount <= 1)
            {
                return 0f;
            }
            RectTransform cell = (RectTransform)content.GetChild(content.childCount - 1);
            float size = CellSize(cell);
            return KeepInPlace(content.GetChild(0), () =>
            {
                cell.SetParent(null, false);
                prefabSource.ReturnObject(cell);
                itemTypeEnd--;
                Relayout();
            }, size);
        }

        private RectTransform InstantiateNextItem(int itemIdx)
        {
            GameObject go = prefabSource.GetObject();
            if (go == null)
            {
                return null;
            }
            RectTransform cell = go.transform as RectTransform;
            if (cell == null)
            {
                cell = go.AddComponent<RectTransform>();
            }
            cell.SetParent(content, false);
            go.SendMessage("ScrollCellIndex", itemIdx, SendMessageOptions.DontRequireReceiver);
            return cell;
        }

        // Size of one cell along the scroll axis, spacing included; the cell's own rect when the
        // layout answers nothing.
        private float CellSize(RectTransform cell)
        {
            float size = GetSize(cell);
            if (size <= 0f)
            {
                size = Mathf.Abs(GetDimension(cell.rect.size)) + contentSpacing;
            }
            return size;
        }

        // Runs a change to the cells and then moves the content so the cells that stay keep
        // their place in the view.
        private float KeepInPlace(Transform anchor, Action change, float size)
        {
            Vector3 before = anchor != null ? viewRect.InverseTransformPoint(anchor.position) : Vector3.zero;
            change();
            if (anchor != null && anchor.parent == content)
            {
                Vector3 after = viewRect.InverseTransformPoint(anchor.position);
                float shift = GetDimension(new Vector2(before.x - after.x, before.y - after.y));
                content.anchoredPosition = content.anchoredPosition + GetVector(shift);
            }
            return size;
        }

        private Transform ChildOrNull(int index)
        {
            return index >= 0 && index < content.childCount ? content.GetChild(index) : null;
        }

        // Lays the cells end to end from the content's start edge and sizes the content to hold
        // them.
        private void Relayout()
        {
            if (content == null)
            {
                return;
            }
            float total = 0f;
            var sizes = new List<float>();
            for (int i = 0; i < content.childCount; i++)
            {
                float s = CellSize((RectTransform)content.GetChild(i));
                sizes.Add(s);
                total += s;
            }
            RectTransform.Axis axis = directionSign < 0 ? RectTransform.Axis.Vertical : RectTransform.Axis.Horizontal;
            content.SetSizeWithCurrentAnchors(axis, total);
            Rect r = content.rect;
            float edge = directionSign < 0 ? GetDimension(r.max) : GetDimension(r.min);
            int sign = directionSign < 0 ? -1 : 1;
            float run = 0f;
            for (int i = 0; i < content.childCount; i++)
            {
                RectTransform cell = (RectTransform)content.GetChild(i);
                float centre = edge + sign * (run + sizes[i] * 0.5f);
                Vector2 along = GetVector(centre);
                Vector3 p = cell.localPosition;
                if (axis == RectTransform.Axis.Vertical)
                {
                    p.y = along.y;
                }
                else
                {
                    p.x = along.x;
                }
                cell.localPosition = p;
                run += sizes[i];
            }
        }

        // Puts the content's start (or end) edge on the view's start (or end) edge.
        private void AlignContent(bool atStart)
        {
            Bounds view = ViewBounds();
            Bounds cont = ContentBounds();
            float shift;
            if (directionSign < 0)
            {
                shift = atStart ? view.max.y - cont.max.y : view.min.y - cont.min.y;
                if (!atStart && cont.size.y < view.size.y)
                {
                    shift = view.max.y - cont.max.y;
                }
            }
            else
            {
                shift = atStart ? view.min.x - cont.min.x : view.max.x - cont.max.x;
                if (!atStart && cont.size.x < view.size.x)
                {
                    shift = view.min.x - cont.min.x;
                }
            }
            content.anchoredPosition = content.anchoredPosition + GetVector(shift);
        }

        private Bounds ViewBounds()
        {
            Rect r = viewRect.rect;
            return new Bounds(new Vector3(r.center.x, r.center.y, 0f), new Vector3(r.size.x, r.size.y, 0f));
        }

        private Bounds ContentBounds()
        {
            var corners = new Vector3[4];
            content.GetWorldCorners(corners);
            Vector3 first = viewRect.InverseTransformPoint(corners[0]);
            var b = new Bounds(first, Vector3.zero);
            for (int i = 1; i < 4; i++)
            {
                b.Encapsulate(viewRect.InverseTransformPoint(corners[i]));
            }
            return b;
        }

        // Every frame, cells are added or dropped at the ends as the view needs (the content moved, or the count grew).
        protected virtual void LateUpdate()
        {
            if (content == null)
            {
                return;
            }
            UpdateItems(ViewBounds(), ContentBounds());
        }
    }
}
