// Stand-in for the Unity engine's Canvas, CanvasGroup, RenderMode, ICanvasRaycastFilter and UnityEngine.UI.CanvasScaler (no Unity here): canvas settings, group alpha/interaction, the raycast filter's shape and the screen scale factor.
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay = 0, ScreenSpaceCamera = 1, WorldSpace = 2 }

    public interface ICanvasRaycastFilter
    {
        bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
    }

    public class Canvas : Behaviour
    {
        public RenderMode renderMode = RenderMode.ScreenSpaceOverlay;
        public Camera worldCamera;
        public bool overrideSorting;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public float planeDistance = 100f;
        public float scaleFactor = 1f;
        public float referencePixelsPerUnit = 100f;

        public bool isRootCanvas
        {
            get { return ParentCanvas() == null; }
        }

        private Canvas ParentCanvas()
        {
            Transform t = transform != null ? transform.parent : null;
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

    public class CanvasGroup : Behaviour
    {
        private float m_Alpha = 1f;

        public bool interactable = true;
        public bool blocksRaycasts = true;
        public bool ignoreParentGroups;

        public float alpha
        {
            get { return m_Alpha; }
            set { m_Alpha = Mathf.Clamp01(value); }
        }
    }
}

namespace UnityEngine.UI
{
    public class CanvasScaler : UIBehaviour
    {
        public enum ScaleMode { ConstantPixelSize = 0, ScaleWithScreenSize = 1, ConstantPhysicalSize = 2 }
        public enum ScreenMatchMode { MatchWidthOrHeight = 0, Expand = 1, Shrink = 2 }
        public enum Unit { Centimeters = 0, Millimeters = 1, Inches = 2, Points = 3, Picas = 4 }

        public ScaleMode uiScaleMode = ScaleMode.ConstantPixelSize;
        public float referencePixelsPerUnit = 100f;
        public float scaleFactor = 1f;
        public Vector2 referenceResolution = new Vector2(800f, 600f);
        public ScreenMatchMode screenMatchMode = ScreenMatchMode.MatchWidthOrHeight;
        public float matchWidthOrHeight;
        public Unit physicalUnit = Unit.Points;
        public float fallbackScreenDPI = 96f;
        public float defaultSpriteDPI = 96f;
        public float dynamicPixelsPerUnit = 1f;

        // The scale the canvas gets for the current screen size.
        public float ComputeScaleFactor(float screenWidth, float screenHeight)
        {
            if (uiScaleMode == ScaleMode.ConstantPixelSize)
                return scaleFactor;
            if (uiScaleMode == ScaleMode.ConstantPhysicalSize)
            {
                float perInch;
                switch (physicalUnit)
                {
                    case Unit.Centimeters: perInch = 2.54f; break;
                    case Unit.Millimeters: perInch = 25.4f; break;
                    case Unit.Inches: perInch = 1f; break;
                    case Unit.Picas: perInch = 6f; break;
                    default: perInch = 72f; break;
                }
                // This stub always divides fallbackScreenDPI, while Unity uses Screen.dpi and
                // falls back to fallbackScreenDPI only when that reads 0. Unity also sets the
                // canvas's referencePixelsPerUnit to referencePixelsPerUnit times this target DPI
                // over defaultSpriteDPI in this mode. Handle below never does that.
                return fallbackScreenDPI / perInch;
            }
            if (referenceResolution.x <= 0f || referenceResolution.y <= 0f || screenWidth <= 0f || screenHeight <= 0f)
                return 1f;
            float sx = screenWidth / referenceResolution.x;
            float sy = screenHeight / referenceResolution.y;
            switch (screenMatchMode)
            {
                case ScreenMatchMode.Expand:
                    return Mathf.Min(sx, sy);
                case ScreenMatchMode.Shrink:
                    return Mathf.Max(sx, sy);
                default:
                    // Blend in log space so 0.5 sits halfway between the two scales.
                    float lw = Mathf.Log(sx, 2f);
                    float lh = Mathf.Log(sy, 2f);
                    return Mathf.Pow(2f, Mathf.Lerp(lw, lh, matchWidthOrHeight));
            }
        }

        protected virtual void Handle()
        {
            Canvas canvas = GetComponent<Canvas>();
            if (canvas == null || !canvas.isRootCanvas)
                return;
            if (canvas.renderMode == RenderMode.WorldSpace)
            {
                // Unity gives a world-space canvas dynamicPixelsPerUnit as its scale factor. This
                // stub fixes it at 1, so dynamicPixelsPerUnit is never read.
                canvas.scaleFactor = 1f;
                canvas.referencePixelsPerUnit = referencePixelsPerUnit;
                return;
            }
            canvas.scaleFactor = ComputeScaleFactor(Screen.width, Screen.height);
            canvas.referencePixelsPerUnit = referencePixelsPerUnit;
        }

        protected override void OnEnable()
        {
            base.OnEnable();
            Handle();
        }

        protected virtual void Update()
        {
            Handle();
        }
    }
}
