// Stand-in for the Unity engine's UnityEngine.UI.InputField (no Unity here): editable text with limit, content type filter and edit events.
using System.Text;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class InputField : Selectable, IPointerClickHandler, ISubmitHandler
    {
        public enum ContentType { Standard = 0, Autocorrected = 1, IntegerNumber = 2, DecimalNumber = 3, Alphanumeric = 4, Name = 5, EmailAddress = 6, Password = 7, Pin = 8, Custom = 9 }
        public enum LineType { SingleLine = 0, MultiLineSubmit = 1, MultiLineNewline = 2 }
        public enum InputType { Standard = 0, AutoCorrect = 1, Password = 2 }

        public class SubmitEvent : UnityEvent<string> { }
        public class OnChangeEvent : UnityEvent<string> { }

        protected string m_Text = "";
        private int m_CharacterLimit;
        private ContentType m_ContentType = ContentType.Standard;
        private bool m_Focused;
        private int m_CaretPosition;

        public Text textComponent;
        public Graphic placeholder;
        public LineType lineType = LineType.SingleLine;
        public InputType inputType = InputType.Standard;
        public char asteriskChar = '*';

        public SubmitEvent onEndEdit = new SubmitEvent();
        public SubmitEvent onSubmit = new SubmitEvent();
        public OnChangeEvent onValueChanged = new OnChangeEvent();

        public string text
        {
            get { return m_Text; }
            set { SetText(value, true); }
        }

        // 0 means no limit; a new limit cuts the current text.
        public int characterLimit
        {
            get { return m_CharacterLimit; }
            set
            {
                m_CharacterLimit = Mathf.Max(0, value);
                SetText(m_Text, true);
            }
        }

        public bool multiLine
        {
            get { return lineType != LineType.SingleLine; }
        }

        public int caretPosition
        {
            get { return m_CaretPosition; }
            set { m_CaretPosition = Mathf.Clamp(value, 0, m_Text.Length); }
        }

        // Keeps only the characters the content type allows.
        private bool Allowed(char c, StringBuilder sb)
        {
            switch (m_ContentType)
            {
                case ContentType.IntegerNumber:
                    return char.IsDigit(c) || (c == '-' && sb.Length == 0);
                case ContentType.DecimalNumber:
                    return char.IsDigit(c) || (c == '-' && sb.Length == 0) || (c == '.' && sb.ToString().IndexOf('.') < 0);
                case ContentType.Pin:
                    return char.IsDigit(c);
                case ContentType.Alphanumeric:
                    return char.IsLetterOrDigit(c);
                default:
                    return multiLine || (c != '\n' && c != '\r');
            }
        }

        private void SetText(string value, bool sendCallback)
        {
            string v = value ?? "";
            StringBuilder sb = new StringBuilder(v.Length);
            foreach (char c in v)
            {
                if (m_CharacterLimit > 0 && sb.Length >= m_CharacterLimit)
                    break;
                if (Allowed(c, sb))
                    sb.Append(c);
            }
            v = sb.ToString();
            if (m_CaretPosition > v.Length)
                m_CaretPosition = v.Length;
            if (v == m_Text)
            {
                UpdateLabel();
                return;
            }
            m_Text = v;
            UpdateLabel();
            if (sendCallback)
                onValueChanged.Invoke(m_Text);
        }

        protected void UpdateLabel()
        {
            if (textComponent != null)
                textComponent.text = inputType == InputType.Password ? new string(asteriskChar, m_Text.Length) : m_Text;
            if (placeholder != null)
                placeholder.enabled = m_Text.Length == 0;
        }

        public void ActivateInputField()
        {
            if (!IsActive() || !IsInteractable())
                return;
            // This stub sets focus at once. Unity only flags the field and activates it on its
            // next update, and by default it selects the whole text rather than just placing the
            // caret at the end.
            m_Focused = true;
            m_CaretPosition = m_Text.Length;
        }

        // Ends editing; onEndEdit gets the text.
        public void DeactivateInputField()
        {
            if (!m_Focused)
                return;
            m_Focused = false;
            onEndEdit.Invoke(m_Text);
        }

        public virtual void OnPointerClick(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            ActivateInputField();
        }

        public virtual void OnSubmit(BaseEventData eventData)
        {
            if (!IsActive() || !IsInteractable())
                return;
            // Unity's OnSubmit only activates an unfocused field and does nothing on a focused
            // one. Here a submit on a focused field raises onSubmit and ends the edit.
            if (m_Focused)
            {
                onSubmit.Invoke(m_Text);
                DeactivateInputField();
            }
            else
            {
                ActivateInputField();
            }
        }

        public override void OnDeselect(BaseEventData eventData)
        {
            DeactivateInputField();
            base.OnDeselect(eventData);
        }

        protected override void OnDisable()
        {
            DeactivateInputField();
            base.OnDisable();
        }
    }
}
