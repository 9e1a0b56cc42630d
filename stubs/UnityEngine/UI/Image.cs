// Stand-in for the Unity engine's UnityEngine.UI.Image and RawImage (no Unity here): sprite/texture holders with fill settings and native sizing.
namespace UnityEngine.UI
{
    public class Image : MaskableGraphic, ILayoutElement
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        public enum FillMethod { Horizontal = 0, Vertical = 1, Radial90 = 2, Radial180 = 3, Radial360 = 4 }

        private Sprite m_Sprite;
        private Sprite m_OverrideSprite;
        private float m_FillAmount = 1f;

        public Type type = Type.Simple;
        public FillMethod fillMethod = FillMethod.Radial360;
        public bool fillClockwise = true;
        public bool fillCenter = true;

        public Sprite sprite
        {
            get { return m_Sprite; }
            set
            {
                if (m_Sprite == value)
                    return;
                m_Sprite = value;
                SetAllDirty();
            }
        }

        // Shown instead of sprite while set.
        public Sprite overrideSprite
        {
            get { return m_OverrideSprite != null ? m_OverrideSprite : m_Sprite; }
            set
            {
                if (m_OverrideSprite == value)
                    return;
                m_OverrideSprite = value;
                SetAllDirty();
            }
        }

        public float fillAmount
        {
            get { return m_FillAmount; }
            set
            {
                float v = Mathf.Clamp01(value);
                if (m_FillAmount == v)
                    return;
                m_FillAmount = v;
                SetVerticesDirty();
            }
        }

        public override Texture mainTexture
        {
            get
            {
                Sprite s = overrideSprite;
                if (s != null && s.texture != null)
                    return s.texture;
                return base.mainTexture;
            }
        }

        public float pixelsPerUnit
        {
            // This stub fixes the value at 1. Unity divides the sprite's pixels per unit by the
            // canvas's reference pixels per unit, so here SetNativeSize and the preferred sizes
            // take the sprite rect's raw pixel size.
            get { return 1f; }
        }

        // Sets the rect to the sprite's size in pixels.
        public override void SetNativeSize()
        {
            Sprite s = overrideSprite;
            RectTransform rt = rectTransform;
            if (s == null || rt == null)
                return;
            Rect r = s.rect;
            // Unity sets anchorMax to anchorMin before setting sizeDelta, so the size is absolute.
            // This stub leaves the anchors as they are.
            rt.sizeDelta = new Vector2(r.width / pixelsPerUnit, r.height / pixelsPerUnit);
            SetAllDirty();
        }

        public virtual float minWidth { get { return 0f; } }
        public virtual float minHeight { get { return 0f; } }

        public virtual float preferredWidth
        {
            // For Sliced and Tiled images, Unity's preferred size is the minimum size from the
            // sprite's borders. This stub uses the whole rect for every type.
            get { return overrideSprite == null ? 0f : overrideSprite.rect.width / pixelsPerUnit; }
        }

        public virtual float preferredHeight
        {
            get { return overrideSprite == null ? 0f : overrideSprite.rect.height / pixelsPerUnit; }
        }
        public virtual int layoutPriority { get { return 0; } }
    }

    public class RawImage : MaskableGraphic
    {
        private Texture m_Texture;
        private Rect m_UVRect = new Rect(0f, 0f, 1f, 1f);

        public Texture texture
        {
            // On a blank object: a blank texture named after the object (what the editor assigned).
            get { if (m_Texture == null && gameObject.placeholder) m_Texture = new Texture2D(1, 1) { name = gameObject.name }; return m_Texture; }
            set
            {
                if (m_Texture == value)
                    return;
                m_Texture = value;
                SetVerticesDirty();
                SetMaterialDirty();
            }
        }

        public override Texture mainTexture
        {
            get { return m_Texture != null ? m_Texture : base.mainTexture; }
        }

        // Sets the rect to the shown part of the texture, in pixels.
        public override void SetNativeSize()
        {
            Texture t = mainTexture;
            RectTransform rt = rectTransform;
            if (t == null || rt == null)
                return;
            rt.sizeDelta = new Vector2(Mathf.Round(t.width * m_UVRect.width), Mathf.Round(t.height * m_UVRect.height));
            SetAllDirty();
        }
    }
}
