// Stand-in for the Unity engine's renderers (no Unity here): Renderer, MeshRenderer, SkinnedMeshRenderer, SpriteRenderer, LineRenderer, TrailRenderer, MeshFilter; they keep materials and settings only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] shared = new Material[0];
        private bool instanced;
        private bool mEnabled = true;

        public bool enabled { get { return mEnabled; } set { mEnabled = value; } }
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public int sortingLayerID;
        public bool receiveShadows = true;

        public bool isVisible { get { return mEnabled && gameObject != null && gameObject.activeInHierarchy; } }

        public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

        public Material sharedMaterial
        {
            get { return shared.Length > 0 ? shared[0] : null; }
            set
            {
                if (shared.Length == 0) shared = new Material[1];
                shared[0] = value;
                instanced = false;
            }
        }

        public Material[] sharedMaterials
        {
            get { return (Material[])shared.Clone(); }
            set { shared = value != null ? (Material[])value.Clone() : new Material[0]; instanced = false; }
        }

        // Reading material/materials gives this renderer its own copies the first time, as the engine does.
        public Material material
        {
            get
            {
                if (shared.Length == 0) shared = new Material[] { new Material(Shader.Find("Standard")) };
                Instance();
                return shared[0];
            }
            set
            {
                if (shared.Length == 0) shared = new Material[1];
                shared[0] = value;
            }
        }

        public Material[] materials
        {
            get
            {
                Instance();
                return (Material[])shared.Clone();
            }
            set { shared = value != null ? (Material[])value.Clone() : new Material[0]; instanced = true; }
        }

        private void Instance()
        {
            if (instanced) return;
            for (int i = 0; i < shared.Length; i++)
            {
                if (shared[i] != null)
                {
                    Material copy = new Material(shared[i]);
                    copy.name = shared[i].name + " (Instance)";
                    shared[i] = copy;
                }
            }
            instanced = true;
        }
    }

    public class MeshRenderer : Renderer
    {
        public override Bounds bounds
        {
            get
            {
                MeshFilter f = GetComponent<MeshFilter>();
                if (f == null || f.sharedMesh == null) return base.bounds;
                Bounds local = f.sharedMesh.bounds;
                return RenderUtil.ToWorld(transform, local);
            }
        }
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform rootBone;
        public Transform[] bones = new Transform[0];

        public override Bounds bounds
        {
            get { return sharedMesh == null ? base.bounds : RenderUtil.ToWorld(transform, sharedMesh.bounds); }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
        public bool flipX;
        public bool flipY;

        public override Bounds bounds
        {
            get { return sprite == null ? base.bounds : RenderUtil.ToWorld(transform, sprite.bounds); }
        }
    }

    public class LineRenderer : Renderer
    {
        private List<Vector3> points = new List<Vector3>();

        public float startWidth = 1f;
        public float endWidth = 1f;
        public Color startColor = new Color(1f, 1f, 1f, 1f);
        public Color endColor = new Color(1f, 1f, 1f, 1f);
        public bool useWorldSpace = true;
        public bool loop;

        public int positionCount
        {
            get { return points.Count; }
            set
            {
                if (value < 0) value = 0;
                while (points.Count < value) points.Add(Vector3.zero);
                if (points.Count > value) points.RemoveRange(value, points.Count - value);
            }
        }

        public void SetVertexCount(int count) { positionCount = count; }

        public void SetPosition(int index, Vector3 position)
        {
            if (index < 0 || index >= points.Count) return;
            points[index] = position;
        }

        public Vector3 GetPosition(int index) { return index >= 0 && index < points.Count ? points[index] : Vector3.zero; }

        public void SetPositions(Vector3[] positions)
        {
            for (int i = 0; i < positions.Length && i < points.Count; i++) points[i] = positions[i];
        }

        public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
    }

    public class TrailRenderer : Renderer
    {
        public float time = 5f;
        public float startWidth = 1f;
        public float endWidth = 1f;
        public bool emitting = true;

        public void Clear() { }
    }

    public class MeshFilter : Component
    {
        private Mesh mMesh;

        public Mesh sharedMesh { get { return mMesh; } set { mMesh = value; } }

        // The engine gives the filter its own copy of a shared mesh the first time mesh is read.
        public Mesh mesh
        {
            get
            {
                if (mMesh == null) mMesh = new Mesh();
                return mMesh;
            }
            set { mMesh = value; }
        }
    }

    internal static class RenderUtil
    {
        // World-space box around a local box: the eight corners through the transform.
        internal static Bounds ToWorld(Transform t, Bounds local)
        {
            Vector3 min = local.min, max = local.max;
            Vector3 wmin = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            Vector3 wmax = new Vector3(float.MinValue, float.MinValue, float.MinValue);
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
                Vector3 w = t.TransformPoint(c);
                wmin = Vector3.Min(wmin, w);
                wmax = Vector3.Max(wmax, w);
            }
            Bounds b = new Bounds((wmin + wmax) * 0.5f, wmax - wmin);
            return b;
        }
    }
}
