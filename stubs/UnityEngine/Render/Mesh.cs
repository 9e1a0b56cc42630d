// Stand-in for the Unity engine's Mesh (no Unity here): its arrays kept as plain values.
namespace UnityEngine
{
    public class Mesh : Object
    {
        private Vector3[] mVertices = new Vector3[0];

        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public Vector3[] normals = new Vector3[0];
        public Color[] colors = new Color[0];
    }
}
