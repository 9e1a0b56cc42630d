// Stand-in for the Unity engine's UnityEngine.UI.Graphic, MaskableGraphic and CanvasRenderer (no Unity here): colour, tint, material, raycast target and native size of a UI element.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    // The tint a renderer multiplies into a UI graphic's colour (not a component here).
    public class CanvasRenderer
    {
        private Color m_Color = Color.white;

        public bool cull;

        public Color GetColor() { return m_Color; }
        public void SetColor(Color color) { m_Color = color; }
        public float GetAlpha() { return m_Color.a; }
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

        public virtual bool raycastTarget
        {
            get { return m_RaycastTarget; }
            set { m_RaycastTarget = value; }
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

        public virtual Material materialForRendering
        {
            get { return material; }
        }

        public virtual Texture mainTexture
        {
            get { return s_WhiteTexture; }
        }

        public RectTransform rectTransform
        {
            get { return transform as RectTransform; }
        }

        // The nearest Canvas on this object or a parent.
        public Canvas canvas
        {
            get
            {
                Transform t = transform;
                while (t != null)
                {
                    Canvas c = t.GetComponent<Canvas>();
                    if (c != null && c.enabled)
                        return c;
                    t = t.parent;
                }
                return null;
            }
        }

        // Hierarchy depth of this graphic in draw order, filled by the raycaster.
        public int depth { get; internal set; }

        // How many times the graphic was marked for a rebuild (there is no renderer here).
        public int dirtyCount
        {
            get { return m_DirtyCount; }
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

        protected virtual void UpdateGeometry()
        {
        }

        public virtual void Rebuild()
        {
            UpdateGeometry();
            UpdateMaterial();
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

        private static bool Contains(RectTransform rt, Vector2 screenPoint, Camera eventCamera)
        {
            // Overlay canvases (no camera) use screen pixels as world units; otherwise the camera ray
            // is cut with the rect's plane.
            Vector3 world = new Vector3(screenPoint.x, screenPoint.y, 0f);
            if (eventCamera != null)
            {
                Ray ray = eventCamera.ScreenPointToRay(world);
                Plane plane = new Plane(rt.TransformDirection(new Vector3(0f, 0f, -1f)), rt.position);
                float enter;
                if (!plane.Raycast(ray, out enter))
                    return false;
                world = ray.GetPoint(enter);
            }
            Vector3 local = rt.InverseTransformPoint(world);
            return rt.rect.Contains(new Vector2(local.x, local.y));
        }

        // True when screenPoint lies inside this graphic's rect, inside every enclosing Mask/RectMask2D,
        // and no enclosing CanvasGroup stops raycasts.
        public virtual bool Raycast(Vector2 screenPoint, Camera eventCamera)
        {
            if (!isActiveAndEnabled)
                return false;
            RectTransform rt = rectTransform;
            if (rt == null || !Contains(rt, screenPoint, eventCamera))
                return false;
            bool groupsDone = false;
            Transform t = transform.parent;
            while (t != null)
            {
                RectTransform prt = t as RectTransform;
                Mask m = t.GetComponent<Mask>();
                RectMask2D m2 = t.GetComponent<RectMask2D>();
                if (prt != null && ((m != null && m.MaskEnabled()) || (m2 != null && m2.isActiveAndEnabled)) && !Contains(prt, screenPoint, eventCamera))
                    return false;
                if (!groupsDone)
                {
                    CanvasGroup g = t.GetComponent<CanvasGroup>();
                    if (g != null && g.enabled)
                    {
                        if (!g.blocksRaycasts)
                            return false;
                        if (g.ignoreParentGroups)
                            groupsDone = true;
                    }
                }
                t = t.parent;
            }
            CanvasGroup own = GetComponent<CanvasGroup>();
            if (own != null && own.enabled && !own.blocksRaycasts)
                return false;
            return true;
        }

        // The renderer-side tint (transitions and fades), kept apart from color.
        public CanvasRenderer canvasRenderer
        {
            get { return m_CanvasRenderer; }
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

        public bool maskable
        {
            get { return m_Maskable; }
            set { m_Maskable = value; }
        }
    }
}
