// Stand-in for the Unity engine's UnityEngine.UI.Selectable, ColorBlock, SpriteState and Navigation (no Unity here): interactable state and its colour/sprite transition.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public struct ColorBlock
    {
        public Color normalColor;
        public Color highlightedColor;
        public Color pressedColor;
        public Color selectedColor;
        public Color disabledColor;
        public float colorMultiplier;
        public float fadeDuration;

        public static ColorBlock defaultColorBlock
        {
            get
            {
                ColorBlock c;
                c.normalColor = new Color(1f, 1f, 1f, 1f);
                c.highlightedColor = new Color(245f / 255f, 245f / 255f, 245f / 255f, 1f);
                c.pressedColor = new Color(200f / 255f, 200f / 255f, 200f / 255f, 1f);
                c.selectedColor = new Color(245f / 255f, 245f / 255f, 245f / 255f, 1f);
                c.disabledColor = new Color(200f / 255f, 200f / 255f, 200f / 255f, 128f / 255f);
                c.colorMultiplier = 1f;
                c.fadeDuration = 0.1f;
                return c;
            }
        }
    }

    public struct SpriteState
    {
        public Sprite highlightedSprite;
        public Sprite pressedSprite;
        public Sprite selectedSprite;
        public Sprite disabledSprite;
    }

    public struct Navigation
    {
        public enum Mode { None = 0, Horizontal = 1, Vertical = 2, Automatic = 3, Explicit = 4 }

        public Mode mode;

        public static Navigation defaultNavigation
        {
            get
            {
                Navigation n = new Navigation();
                n.mode = Mode.Automatic;
                return n;
            }
        }
    }

    public class Selectable : UIBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler, ISelectHandler, IDeselectHandler
    {
        public enum Transition { None = 0, ColorTint = 1, SpriteSwap = 2, Animation = 3 }

        protected enum SelectionState { Normal = 0, Highlighted = 1, Pressed = 2, Selected = 3, Disabled = 4 }

        private bool m_Interactable = true;
        private Graphic m_TargetGraphic;
        private Sprite m_NormalSprite;
        private bool m_Pointerover;
        private bool m_PointerDown;
        private bool m_HasSelection;

        public Transition transition = Transition.ColorTint;
        public ColorBlock colors = ColorBlock.defaultColorBlock;
        public SpriteState spriteState;
        public Navigation navigation = Navigation.defaultNavigation;

        public bool interactable
        {
            get { return m_Interactable; }
            set
            {
                if (m_Interactable == value)
                    return;
                m_Interactable = value;
                if (!m_Interactable && EventSystem.current != null && EventSystem.current.currentSelectedGameObject == gameObject)
                    EventSystem.current.SetSelectedGameObject(null);
                DoStateTransition(currentSelectionState, true);
            }
        }

        // The graphic tinted or swapped on state changes; defaults to a Graphic on the same object.
        public Graphic targetGraphic
        {
            get
            {
                if (m_TargetGraphic == null && gameObject != null)
                    m_TargetGraphic = GetComponent<Graphic>();
                return m_TargetGraphic;
            }
            set
            {
                m_TargetGraphic = value;
                m_NormalSprite = null;
            }
        }

        // interactable, and no enclosing CanvasGroup turns interaction off.
        public virtual bool IsInteractable()
        {
            if (!m_Interactable)
                return false;
            Transform t = transform;
            while (t != null)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled)
                {
                    if (!g.interactable)
                        return false;
                    if (g.ignoreParentGroups)
                        break;
                }
                t = t.parent;
            }
            return true;
        }

        protected SelectionState currentSelectionState
        {
            get
            {
                if (!IsInteractable())
                    return SelectionState.Disabled;
                if (m_PointerDown && m_Pointerover)
                    return SelectionState.Pressed;
                if (m_HasSelection)
                    return SelectionState.Selected;
                if (m_Pointerover)
                    return SelectionState.Highlighted;
                return SelectionState.Normal;
            }
        }

        /// <summary>
        /// Unity also skips this when the object is inactive in the hierarchy and sets animator
        /// triggers for Transition.Animation. Here Animation does nothing, and the transition runs
        /// even on inactive objects.
        /// </summary>
        protected virtual void DoStateTransition(SelectionState state, bool instant)
        {
            Graphic g = targetGraphic;
            if (transition == Transition.ColorTint && g != null)
            {
                Color c;
                switch (state)
                {
                    case SelectionState.Highlighted: c = colors.highlightedColor; break;
                    case SelectionState.Pressed: c = colors.pressedColor; break;
                    case SelectionState.Selected: c = colors.selectedColor; break;
                    case SelectionState.Disabled: c = colors.disabledColor; break;
                    default: c = colors.normalColor; break;
                }
                g.CrossFadeColor(c * colors.colorMultiplier, instant ? 0f : colors.fadeDuration, true, true);
            }
            else if (transition == Transition.SpriteSwap)
            {
                Image img = g as Image;
                if (img == null)
                    return;
                if (m_NormalSprite == null)
                    m_NormalSprite = img.sprite;
                Sprite s;
                switch (state)
                {
                    case SelectionState.Highlighted: s = spriteState.highlightedSprite; break;
                    case SelectionState.Pressed: s = spriteState.pressedSprite; break;
                    case SelectionState.Selected: s = spriteState.selectedSprite; break;
                    case SelectionState.Disabled: s = spriteState.disabledSprite; break;
                    default: s = null; break;
                }
                img.overrideSprite = s;
            }
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            DoStateTransition(currentSelectionState, true);
        }

        protected override void OnDisable()
        {
            m_Pointerover = false;
            m_PointerDown = false;
            m_HasSelection = false;
            // Unity's OnDisable resets a colour tint to plain white and clears the override
            // sprite. Here the current state's look is applied instead, so a non-interactable
            // object keeps its disabled colour or sprite.
            DoStateTransition(currentSelectionState, true);
            base.OnDisable();
        }

        public virtual void OnPointerDown(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            if (IsInteractable() && navigation.mode != Navigation.Mode.None && EventSystem.current != null)
                EventSystem.current.SetSelectedGameObject(gameObject, eventData);
            m_PointerDown = true;
            m_Pointerover = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.button != PointerEventData.InputButton.Left)
                return;
            m_PointerDown = false;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerEnter(PointerEventData eventData)
        {
            m_Pointerover = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnPointerExit(PointerEventData eventData)
        {
            m_Pointerover = false;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnSelect(BaseEventData eventData)
        {
            m_HasSelection = true;
            DoStateTransition(currentSelectionState, false);
        }

        public virtual void OnDeselect(BaseEventData eventData)
        {
            m_HasSelection = false;
            DoStateTransition(currentSelectionState, false);
        }
    }
}
