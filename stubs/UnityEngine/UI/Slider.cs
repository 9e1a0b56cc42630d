// Stand-in for the Unity engine's UnityEngine.UI.Slider and Scrollbar (no Unity here): clamped values with change events.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Slider : Selectable
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }

        public class SliderEvent : UnityEvent<float> { }

        /// <summary>
        /// Nothing in this stub sets these, so the range stays 0 to 1 with whole numbers off;
        /// Unity's Slider has setters for minValue, maxValue and wholeNumbers.
        /// </summary>
        private float m_MinValue;
        private float m_MaxValue = 1f;
        private bool m_WholeNumbers;
        protected float m_Value;

        public Direction direction = Direction.LeftToRight;
        public SliderEvent onValueChanged = new SliderEvent();

        public virtual float value
        {
            get { return m_WholeNumbers ? Mathf.Round(m_Value) : m_Value; }
            set { Set(value, true); }
        }

        private float ClampValue(float input)
        {
            float lo = Mathf.Min(m_MinValue, m_MaxValue);
            float hi = Mathf.Max(m_MinValue, m_MaxValue);
            float v = Mathf.Clamp(input, lo, hi);
            if (m_WholeNumbers)
                v = Mathf.Round(v);
            return v;
        }

        protected virtual void Set(float input, bool sendCallback)
        {
            float v = ClampValue(input);
            if (m_Value == v)
                return;
            m_Value = v;
            if (sendCallback)
                onValueChanged.Invoke(v);
        }
    }

    public class Scrollbar : Selectable, IBeginDragHandler, IDragHandler
    {
        public enum Direction { LeftToRight = 0, RightToLeft = 1, BottomToTop = 2, TopToBottom = 3 }

        public class ScrollEvent : UnityEvent<float> { }

        private float m_Value;
        private float m_Size = 0.2f;
        private int m_NumberOfSteps;

        public Direction direction = Direction.LeftToRight;
        public ScrollEvent onValueChanged = new ScrollEvent();

        // 0..1; with steps it snaps to the nearest step.
        public float value
        {
            get
            {
                float v = m_Value;
                if (m_NumberOfSteps > 1)
                    v = Mathf.Round(v * (m_NumberOfSteps - 1)) / (m_NumberOfSteps - 1);
                return v;
            }
            set { Set(value, true); }
        }

        public float size
        {
            get { return m_Size; }
            set { m_Size = Mathf.Clamp01(value); }
        }

        private void Set(float input, bool sendCallback)
        {
            float old = value;
            m_Value = Mathf.Clamp01(input);
            if (old == value)
                return;
            if (sendCallback)
                onValueChanged.Invoke(value);
        }

        public virtual void OnBeginDrag(PointerEventData eventData)
        {
        }

        // Moves the handle by the drag along the bar's axis, relative to the bar's length.
        public virtual void OnDrag(PointerEventData eventData)
        {
            if (!IsActive() || !IsInteractable() || eventData.button != PointerEventData.InputButton.Left)
                return;
            RectTransform rt = transform as RectTransform;
            if (rt == null)
                return;
            bool vertical = direction == Direction.BottomToTop || direction == Direction.TopToBottom;
            float length = (vertical ? rt.rect.height : rt.rect.width) * (1f - m_Size);
            if (length <= 0f)
                return;
            // This stub moves the handle by the pointer's delta over the bar's length less the
            // handle size. Unity's Scrollbar instead places the handle under the pointer's
            // position, keeping the offset that its OnBeginDrag records.
            float d = (vertical ? eventData.delta.y : eventData.delta.x) / length;
            if (direction == Direction.RightToLeft || direction == Direction.TopToBottom)
                d = -d;
            Set(m_Value + d, true);
        }
    }
}
