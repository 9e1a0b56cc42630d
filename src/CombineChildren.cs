/*
 * Adds a menu component with one triangle-strip flag and an empty helper class.
 */
using UnityEngine;

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {
    public bool generateTriangleStrips = true;
}
 

public class MeshCombineUtility
{
}
