/*
 * setMesh assigns the wuqi mesh to headRenderer, and xieMesh sets the mesh to null so the renderer
 * draws nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class zhungbei: MonoBehaviour
{
    public SkinnedMeshRenderer headRenderer;
    public Mesh wuqi;
    void Start()
    {

    }
    void Update()
    {

    }
    public void setMesh()
    {
        headRenderer.sharedMesh = wuqi;
    }
    public void xieMesh()
    {
        headRenderer.sharedMesh = null;
    }
}
