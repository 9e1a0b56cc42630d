// Stand-in for the Unity engine's Camera (no Unity here): screen/viewport/world mapping for a perspective or orthographic camera looking along its transform's forward (+z).
using System;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public float farClipPlane = 1000f;
        public int cullingMask = -1;
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public RenderTexture targetTexture;
        // Normalised viewport rectangle on the screen.
        public Rect rect = new Rect(0f, 0f, 1f, 1f);

        // The first enabled, active camera tagged MainCamera.
        public static Camera main
        {
            get
            {
                foreach (Camera c in Object.FindObjectsOfType<Camera>())
                {
                    if (c != null && c.enabled && c.gameObject.activeInHierarchy && c.gameObject.CompareTag("MainCamera")) return c;
                }
                return null;
            }
        }

        private float TargetWidth { get { return targetTexture != null ? targetTexture.width : Screen.width; } }
        private float TargetHeight { get { return targetTexture != null ? targetTexture.height : Screen.height; } }

        public Rect pixelRect
        {
            get
            {
                float w = TargetWidth, h = TargetHeight;
                return new Rect(rect.x * w, rect.y * h, rect.width * w, rect.height * h);
            }
        }

        public float aspect
        {
            get
            {
                Rect p = pixelRect;
                return p.height > 0 ? p.width / p.height : 1f;
            }
        }

        // Half extents of the view at distance 1 (perspective) or absolute (orthographic).
        private void HalfExtents(float distance, out float hx, out float hy)
        {
            if (orthographic)
            {
                hy = orthographicSize;
            }
            else
            {
                hy = (float)Math.Tan(fieldOfView * 0.5f * Math.PI / 180.0) * distance;
            }
            hx = hy * aspect;
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float hx, hy;
            HalfExtents(local.z, out hx, out hy);
            if (hx == 0 || hy == 0) return new Vector3(0.5f, 0.5f, local.z);
            return new Vector3(local.x / hx * 0.5f + 0.5f, local.y / hy * 0.5f + 0.5f, local.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float hx, hy;
            HalfExtents(position.z, out hx, out hy);
            Vector3 local = new Vector3((position.x - 0.5f) * 2f * hx, (position.y - 0.5f) * 2f * hy, position.z);
            return transform.position + transform.rotation * local;
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            return ViewportToScreenPoint(WorldToViewportPoint(position));
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(ScreenToViewportPoint(position));
        }

        public Vector3 ViewportToScreenPoint(Vector3 position)
        {
            Rect p = pixelRect;
            return new Vector3(p.x + position.x * p.width, p.y + position.y * p.height, position.z);
        }

        public Vector3 ScreenToViewportPoint(Vector3 position)
        {
            Rect p = pixelRect;
            float x = p.width != 0 ? (position.x - p.x) / p.width : 0f;
            float y = p.height != 0 ? (position.y - p.y) / p.height : 0f;
            return new Vector3(x, y, position.z);
        }

        // The ray starts on the near plane and goes through the screen point.
        public Ray ViewportPointToRay(Vector3 position)
        {
            Vector3 nearPoint = ViewportToWorldPoint(new Vector3(position.x, position.y, nearClipPlane));
            Vector3 dir;
            if (orthographic) dir = transform.rotation * Vector3.forward;
            else dir = (nearPoint - transform.position).normalized;
            return new Ray(nearPoint, dir);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            return ViewportPointToRay(ScreenToViewportPoint(position));
        }
    }
}
