// Stand-in for the Unity engine's UnityEngine.UI.Graphic, MaskableGraphic and CanvasRenderer (no Unity here): colour, tint, material and native size of a UI element.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    // The tint a renderer multiplies into a UI graphic's colour (not a component here).
    public class CanvasRenderer
    {
        private Color m_Color = Color.white;

        public Color GetColor() { return m_Color; }
        public void SetColor(Color color) { m_Color = color; }
        public void SetAlpha(float alpha) { m_Color.a = alpha; }
    }
}

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        // Unity keeps a shared white texture here; null until something assigns one.
        protected static Texture2D s_WhiteTexture = null;

        protected Material m_Material;
        private Color m_Color = Color.white;
        private bool m_RaycastTarget = true;
        private int m_DirtyCount;
        private readonly CanvasRenderer m_CanvasRenderer = new CanvasRenderer();

        public virtual Color color
        {
            get { return m_Color; }
            set
            {
                if (m_Color == value)
                    return;
                m_Color = value;
                SetVerticesDirty();
            }
        }

        public virtual Material defaultMaterial
        {
            get { return null; }
        }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set
            {
                if (m_Material == value)
                    return;
                m_Material = value;
                SetMaterialDirty();
            }
        }

        public virtual Texture mainTexture
        {
            get { return s_WhiteTexture; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        public virtual void SetAllDirty()
        {
            SetLayoutDirty();
            SetVerticesDirty();
            SetMaterialDirty();
        }

        public virtual void SetLayoutDirty()
        {
            m_DirtyCount++;
        }

        public virtual void SetVerticesDirty()
        {
            m_DirtyCount++;
        }

        public virtual void SetMaterialDirty()
        {
            m_DirtyCount++;
        }

        protected virtual void UpdateMaterial()
        {
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            SetAllDirty();
        }

        protected override void OnRectTransformDimensionsChange()
        {
            SetVerticesDirty();
        }

        // Sizes the rect to the content's own pixel size; the base has no content.
        public virtual void SetNativeSize()
        {
        }

        // Nothing animates here: the fade lands on its end value at once.
        public virtual void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            m_CanvasRenderer.SetAlpha(alpha);
        }

        public virtual void CrossFadeColor(Color targetColor, float duration, bool ignoreTimeScale, bool useAlpha)
        {
            Color c = targetColor;
            if (!useAlpha)
                c.a = m_CanvasRenderer.GetColor().a;
            m_CanvasRenderer.SetColor(c);
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
        private bool m_Maskable = true;
    }
}
