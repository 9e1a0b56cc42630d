// Stand-in for the Unity engine's UnityEngine.UI.Dropdown (no Unity here): an option list with a selected index shown in a caption.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Dropdown : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public class OptionData
        {
            public string text;
            public Sprite image;

            public OptionData() { }
        }

        public class DropdownEvent : UnityEvent<int> { }

        private List<OptionData> m_Options = new List<OptionData>();
        private int m_Value;

        public Text captionText;
        public Image captionImage;
        public DropdownEvent onValueChanged = new DropdownEvent();

        // Clamped to the option range; a change updates the caption and raises onValueChanged.
        public int value
        {
            get { return m_Value; }
            set { Set(value, true); }
        }

        private void Set(int input, bool sendCallback)
        {
            int v = Mathf.Clamp(input, 0, Mathf.Max(0, m_Options.Count - 1));
            if (v == m_Value)
                return;
            m_Value = v;
            RefreshShownValue();
            if (sendCallback)
                onValueChanged.Invoke(m_Value);
        }

        public void RefreshShownValue()
        {
            OptionData d = m_Value >= 0 && m_Value < m_Options.Count ? m_Options[m_Value] : null;
            if (captionText != null)
                captionText.text = d != null && d.text != null ? d.text : "";
            if (captionImage != null)
            {
                captionImage.sprite = d != null ? d.image : null;
                captionImage.enabled = captionImage.sprite != null;
            }
        }

        // No popup list is drawn here; Show and Hide only track the state.
        public bool expanded { get; private set; }

        public void Show()
        {
            if (IsActive() && IsInteractable())
                expanded = true;
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            Show();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            Show();
        }
    }
}
