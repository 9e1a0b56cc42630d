// Stand-in for the NGUI UI kit's UIPanel, UIRoot and UIAnchor (no Unity here): draw-order/clip holder, UI root marker and a screen/container anchor.
using UnityEngine;

public class UIPanel : UIRect
{
    float mAlpha = 1f;
    int mDepth = 0;

    // Clip rectangle: centre (x, y) and size (z, w); a zero size means no clipping.
    public Vector4 baseClipRegion = Vector4.zero;
    public Vector2 clipOffset = Vector2.zero;
    public Vector2 clipSoftness = new Vector2(4f, 4f);

    public override float alpha
    {
        get { return mAlpha; }
        set { mAlpha = Mathf.Clamp01(value); }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    // Size of the visible area: the clip rectangle, or the whole window when not clipping.
    public Vector2 GetViewSize()
    {
        if (baseClipRegion.z > 0f && baseClipRegion.w > 0f) return new Vector2(baseClipRegion.z, baseClipRegion.w);
        return GetWindowSize();
    }

    public Vector2 GetWindowSize()
    {
        return new Vector2(Screen.width, Screen.height);
    }
}

// Marks the top of a UI hierarchy.
public class UIRoot : MonoBehaviour
{
}

// Keeps the object at one side or corner of its container (or of the screen), moved by pixelOffset.
public class UIAnchor : MonoBehaviour
{
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center,
    }

    public Side side = Side.Center;
    public Vector2 pixelOffset = Vector2.zero;
    public GameObject container;

    protected virtual void Update()
    {
        // Rectangle to anchor to, as left/bottom/right/top in the container's local space.
        float left, bottom, right, top;
        UIWidget w = container != null ? container.GetComponent<UIWidget>() : null;
        if (w != null)
        {
            Vector2 po = w.pivotOffset;
            left = -po.x * w.width;
            bottom = -po.y * w.height;
            right = left + w.width;
            top = bottom + w.height;
        }
        else
        {
            left = -Screen.width * 0.5f;
            bottom = -Screen.height * 0.5f;
            right = -left;
            top = -bottom;
        }
        float x = (left + right) * 0.5f;
        float y = (bottom + top) * 0.5f;
        if (side == Side.BottomLeft || side == Side.Left || side == Side.TopLeft) x = left;
        else if (side == Side.BottomRight || side == Side.Right || side == Side.TopRight) x = right;
        if (side == Side.BottomLeft || side == Side.Bottom || side == Side.BottomRight) y = bottom;
        else if (side == Side.TopLeft || side == Side.Top || side == Side.TopRight) y = top;

        Vector3 point = new Vector3(x + pixelOffset.x, y + pixelOffset.y, 0f);
        Transform parent = transform.parent;
        if (w != null)
        {
            point = container.transform.TransformPoint(point);
            if (parent != null) point = parent.InverseTransformPoint(point);
        }
        point.z = transform.localPosition.z;
        transform.localPosition = point;
    }
}
