// Stand-in for the Unity engine's UnityEngine.UI.ScrollRect (no Unity here): moves a content rect inside a viewport by drag, scroll wheel, inertia or normalised position.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class ScrollRect : UIBehaviour, IInitializePotentialDragHandler, IBeginDragHandler, IDragHandler, IEndDragHandler, IScrollHandler
    {
        public enum MovementType { Unrestricted = 0, Elastic = 1, Clamped = 2 }

        public class ScrollRectEvent : UnityEvent<Vector2> { }

        [SerializeField] private RectTransform m_Content;
        /// <summary>
        /// Unity has public viewport, horizontalScrollbar and verticalScrollbar properties. These
        /// fields have none and are never assigned. So viewRect is always this object's rect,
        /// UpdateScrollbars never touches a scrollbar, and OnEnable adds no listeners.
        /// </summary>
        private RectTransform m_Viewport;
        private Scrollbar m_HorizontalScrollbar;
        private Scrollbar m_VerticalScrollbar;
        private Vector2 m_Velocity;
        private bool m_Dragging;
        private bool m_Notifying;

        public bool horizontal = true;
        public bool vertical = true;
        public MovementType movementType = MovementType.Elastic;
        /// <summary>
        /// elasticity is never read. Unity uses it to spring Elastic content back smoothly over
        /// time.
        /// </summary>
        public float elasticity = 0.1f;
        public bool inertia = true;
        public float decelerationRate = 0.135f;
        public float scrollSensitivity = 1f;
        public ScrollRectEvent onValueChanged = new ScrollRectEvent();

        public RectTransform content
        {
            get { return m_Content; }
            set { m_Content = value; }
        }

        // The viewport, or this object's rect when none is set.
        protected RectTransform viewRect
        {
            get { return m_Viewport != null ? m_Viewport : transform as RectTransform; }
        }

        // Content rect in the viewport's space, grown to at least the viewport's size around its pivot.
        private bool GetBounds(out Vector2 cMin, out Vector2 cSize, out Vector2 vMin, out Vector2 vSize)
        {
            cMin = cSize = vMin = vSize = Vector2.zero;
            RectTransform view = viewRect;
            if (m_Content == null || view == null)
                return false;
            Rect vr = view.rect;
            vMin = new Vector2(vr.x, vr.y);
            vSize = new Vector2(vr.width, vr.height);
            Rect cr = m_Content.rect;
            Vector3 lp = m_Content.localPosition;
            Vector3 s = m_Content.localScale;
            // Content sits directly under the viewport in the usual setup; its local position is then in view space.
            if (m_Content.parent != view && m_Content.parent != null && view != m_Content.parent)
                lp = view.InverseTransformPoint(m_Content.position);
            cMin = new Vector2(lp.x + cr.x * s.x, lp.y + cr.y * s.y);
            cSize = new Vector2(cr.width * s.x, cr.height * s.y);
            Vector2 piv = m_Content.pivot;
            if (cSize.x < vSize.x)
            {
                cMin.x -= (vSize.x - cSize.x) * piv.x;
                cSize.x = vSize.x;
            }
            if (cSize.y < vSize.y)
            {
                cMin.y -= (vSize.y - cSize.y) * piv.y;
                cSize.y = vSize.y;
            }
            return true;
        }

        // How far the content must move (after moving by delta) to cover the viewport again.
        protected Vector2 CalculateOffset(Vector2 delta)
        {
            Vector2 offset = Vector2.zero;
            if (movementType == MovementType.Unrestricted)
                return offset;
            Vector2 cMin, cSize, vMin, vSize;
            if (!GetBounds(out cMin, out cSize, out vMin, out vSize))
                return offset;
            cMin += delta;
            if (horizontal)
            {
                if (cMin.x > vMin.x)
                    offset.x = vMin.x - cMin.x;
                else if (cMin.x + cSize.x < vMin.x + vSize.x)
                    offset.x = vMin.x + vSize.x - (cMin.x + cSize.x);
            }
            if (vertical)
            {
                if (cMin.y > vMin.y)
                    offset.y = vMin.y - cMin.y;
                else if (cMin.y + cSize.y < vMin.y + vSize.y)
                    offset.y = vMin.y + vSize.y - (cMin.y + cSize.y);
            }
            return offset;
        }

        protected virtual void SetContentAnchoredPosition(Vector2 position)
        {
            if (m_Content == null)
                return;
            Vector2 old = m_Content.anchoredPosition;
            if (!horizontal)
                position.x = old.x;
            if (!vertical)
                position.y = old.y;
            if (position.x == old.x && position.y == old.y)
                return;
            m_Content.anchoredPosition = position;
            NotifyChanged();
        }

        /// <summary>
        /// onValueChanged fires at once, inside the move. Unity invokes it from LateUpdate after
        /// the content position has changed.
        /// </summary>
        private void NotifyChanged()
        {
            if (m_Notifying)
                return;
            m_Notifying = true;
            UpdateScrollbars();
            onValueChanged.Invoke(normalizedPosition);
            m_Notifying = false;
        }

        private void UpdateScrollbars()
        {
            Vector2 cMin, cSize, vMin, vSize;
            if (!GetBounds(out cMin, out cSize, out vMin, out vSize))
                return;
            if (m_HorizontalScrollbar != null)
            {
                m_HorizontalScrollbar.size = cSize.x > 0f ? Mathf.Clamp01(vSize.x / cSize.x) : 1f;
                m_HorizontalScrollbar.value = horizontalNormalizedPosition;
            }
            if (m_VerticalScrollbar != null)
            {
                m_VerticalScrollbar.size = cSize.y > 0f ? Mathf.Clamp01(vSize.y / cSize.y) : 1f;
                m_VerticalScrollbar.value = verticalNormalizedPosition;
            }
        }

        // 0 at the left or bottom end of the content, 1 at the right or top end.
        private float GetNormalized(int axis)
        {
            Vector2 cMin, cSize, vMin, vSize;
            if (!GetBounds(out cMin, out cSize, out vMin, out vSize))
                return 0f;
            float hidden = cSize[axis] - vSize[axis];
            if (hidden <= 0f)
                return vMin[axis] > cMin[axis] ? 1f : 0f;
            return (vMin[axis] - cMin[axis]) / hidden;
        }

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            Vector2 cMin, cSize, vMin, vSize;
            if (!GetBounds(out cMin, out cSize, out vMin, out vSize))
                return;
            float hidden = cSize[axis] - vSize[axis];
            float wantMin = vMin[axis] - value * hidden;
            float move = wantMin - cMin[axis];
            if (Mathf.Abs(move) <= 0.01f)
                return;
            Vector2 p = m_Content.anchoredPosition;
            p[axis] += move;
            m_Content.anchoredPosition = p;
            m_Velocity[axis] = 0f;
            NotifyChanged();
        }

        public float horizontalNormalizedPosition
        {
            get { return GetNormalized(0); }
            set { SetNormalizedPosition(value, 0); }
        }

        public float verticalNormalizedPosition
        {
            get { return GetNormalized(1); }
            set { SetNormalizedPosition(value, 1); }
        }

        public Vector2 normalizedPosition
        {
            get { return new Vector2(horizontalNormalizedPosition, verticalNormalizedPosition); }
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        private void SetHorizontalNormalizedPosition(float value) { SetNormalizedPosition(value, 0); }
        private void SetVerticalNormalizedPosition(float value) { SetNormalizedPosition(value, 1); }

        protected override void OnEnable()
        {
            base.OnEnable();
            if (m_HorizontalScrollbar != null)
            {
                m_HorizontalScrollbar.onValueChanged.RemoveListener(SetHorizontalNormalizedPosition);
                m_HorizontalScrollbar.onValueChanged.AddListener(SetHorizontalNormalizedPosition);
            }
            if (m_VerticalScrollbar != null)
            {
                m_VerticalScrollbar.onValueChanged.RemoveListener(SetVerticalNormalizedPosition);
                m_VerticalScrollbar.onValueChanged.AddListener(SetVerticalNormalizedPosition);
            }
        }

        protected override void OnDisable()
        {
            if (m_HorizontalScrollbar != null)
                m_HorizontalScrollbar.onValueChanged.RemoveListener(SetHorizontalNormalizedPosition);
            if (m_VerticalScrollbar != null)
                m_VerticalScrollbar.onValueChanged.RemoveListener(SetVerticalNormalizedPosition);
            m_Dragging = false;
            m_Velocity = Vector2.zero;
            base.OnDisable();
        }

        public virtual void OnInitializePotentialDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            m_Velocity = Vector2.zero;
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left || !IsActive())
                return;
            m_Dragging = true;
        }

        // Moves the content with the pointer; Clamped keeps it covering the viewport.
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!m_Dragging || eventData.button != PointerEventData.InputButton.Left || !IsActive() || m_Content == null)
                return;
            // eventData.delta is in screen pixels and is applied as is. Unity converts the pointer
            // position into the viewport's local space first.
            Vector2 delta = eventData.delta;
            if (!horizontal)
                delta.x = 0f;
            if (!vertical)
                delta.y = 0f;
            if (movementType == MovementType.Clamped)
                delta += CalculateOffset(delta);
            SetContentAnchoredPosition(m_Content.anchoredPosition + delta);
            // Unity derives velocity in LateUpdate by smoothing the frame's position change. Here
            // it is set directly from this drag step, so one slow last step can cancel a fast
            // fling.
            float dt = Time.deltaTime;
            if (dt > 0f)
                m_Velocity = delta * (1f / dt);
        }

        public virtual void OnEndDrag(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            m_Dragging = false;
            // Unity does not move the content here. It springs Elastic content back over the
            // following frames, whereas this stub snaps it back in one step and drops the
            // velocity.
            if (movementType == MovementType.Elastic && m_Content != null)
            {
                Vector2 offset = CalculateOffset(Vector2.zero);
                if (offset.x != 0f || offset.y != 0f)
                {
                    m_Velocity = Vector2.zero;
                    SetContentAnchoredPosition(m_Content.anchoredPosition + offset);
                }
            }
            if (!inertia)
                m_Velocity = Vector2.zero;
        }

        public virtual void OnScroll(PointerEventData data)
        {
            if (!IsActive() || m_Content == null)
                return;
            Vector2 delta = data.scrollDelta;
            delta.y *= -1f;
            if (vertical && !horizontal)
            {
                if (Mathf.Abs(delta.x) > Mathf.Abs(delta.y))
                    delta.y = delta.x;
                delta.x = 0f;
            }
            if (horizontal && !vertical)
            {
                if (Mathf.Abs(delta.y) > Mathf.Abs(delta.x))
                    delta.x = delta.y;
                delta.y = 0f;
            }
            delta = delta * scrollSensitivity;
            // Elastic scrolling is clamped here too. Unity clamps wheel scrolling only when
            // movementType is Clamped.
            if (movementType != MovementType.Unrestricted)
                delta += CalculateOffset(delta);
            SetContentAnchoredPosition(m_Content.anchoredPosition + delta);
        }

        // Inertia after a drag: the velocity decays by decelerationRate per second.
        protected virtual void LateUpdate()
        {
            if (m_Content == null || m_Dragging)
                return;
            float dt = Time.unscaledDeltaTime;
            if (dt <= 0f || (m_Velocity.x == 0f && m_Velocity.y == 0f))
                return;
            if (!inertia)
            {
                m_Velocity = Vector2.zero;
                return;
            }
            m_Velocity = m_Velocity * Mathf.Pow(decelerationRate, dt);
            if (Mathf.Abs(m_Velocity.x) < 1f)
                m_Velocity.x = 0f;
            if (Mathf.Abs(m_Velocity.y) < 1f)
                m_Velocity.y = 0f;
            Vector2 delta = m_Velocity * dt;
            if (movementType != MovementType.Unrestricted)
            {
                Vector2 offset = CalculateOffset(delta);
                if (offset.x != 0f)
                    m_Velocity.x = 0f;
                if (offset.y != 0f)
                    m_Velocity.y = 0f;
                delta += offset;
            }
            SetContentAnchoredPosition(m_Content.anchoredPosition + delta);
        }
    }
}
