// Stand-in for the NGUI UI kit's NGUITools (no Unity here): helpers to add children, switch objects on and off and set layers.
using UnityEngine;

public static class NGUITools
{
    // New empty child of parent, with the parent's layer and a reset local transform.
    public static GameObject AddChild(GameObject parent)
    {
        GameObject go = new GameObject();
        Attach(parent, go);
        return go;
    }

    // Copy of prefab placed under parent, with the parent's layer and a reset local transform.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = (GameObject)Object.Instantiate(prefab);
        go.name = prefab.name;
        Attach(parent, go);
        return go;
    }

    static void Attach(GameObject parent, GameObject go)
    {
        if (parent == null) return;
        Transform t = go.transform;
        t.parent = parent.transform;
        t.localPosition = Vector3.zero;
        t.localRotation = Quaternion.identity;
        t.localScale = Vector3.one;
        go.layer = parent.layer;
    }

    // Switches the object on or off; a null object is ignored.
    public static void SetActive(GameObject go, bool state)
    {
        if (go == null) return;
        if (go.activeSelf != state) go.SetActive(state);
    }

    // Sets the layer of the object and of everything under it.
    public static void SetLayer(GameObject go, int layer)
    {
        if (go == null) return;
        go.layer = layer;
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            SetLayer(t.GetChild(i).gameObject, layer);
        }
    }
}
