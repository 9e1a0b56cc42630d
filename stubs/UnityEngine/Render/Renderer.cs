// Stand-in for the Unity engine's renderers (no Unity here): Renderer, MeshRenderer, SkinnedMeshRenderer, SpriteRenderer, LineRenderer; they keep materials and settings only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Renderer : Component
    {
        private Material[] shared = new Material[0];
        private bool instanced;
        private bool mEnabled = true;
        public int sortingOrder;
        public string sortingLayerName = "Default";
        public bool receiveShadows = true;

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
    }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh;
        public Transform[] bones = new Transform[0];
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class LineRenderer : Renderer
    {
        private List<Vector3> points = new List<Vector3>();

        public float startWidth = 1f;
        public float endWidth = 1f;
        public Color startColor = new Color(1f, 1f, 1f, 1f);
        public Color endColor = new Color(1f, 1f, 1f, 1f);
        public bool useWorldSpace = true;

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
            // An out-of-range index is silently ignored here, unlike Unity, which logs an error.
            if (index < 0 || index >= points.Count) return;
            points[index] = position;
        }
    }
}
