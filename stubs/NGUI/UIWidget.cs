// Stand-in for the NGUI UI kit's UIRect and UIWidget (no Unity here): a rectangle of the UI with colour, size, depth and pivot.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public abstract float alpha { get; set; }
}

public class UIWidget : UIRect
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    protected Color mColor = Color.white;
    protected Pivot mPivot = Pivot.Center;
    protected int mWidth = 100;
    protected int mHeight = 100;
    protected int mDepth = 0;

    public Color color
    {
        get { return mColor; }
        set { mColor = value; }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set { mColor.a = value; }
    }

    public virtual int width
    {
        get { return mWidth; }
        set { mWidth = value < 2 ? 2 : value; }
    }

    public virtual int height
    {
        get { return mHeight; }
        set { mHeight = value < 2 ? 2 : value; }
    }

    public int depth
    {
        get { return mDepth; }
        set { mDepth = value; }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set { mPivot = value; }
    }

    // Where the pivot sits inside the rectangle: (0,0) bottom-left .. (1,1) top-right.
    public Vector2 pivotOffset
    {
        get { return PivotOffset(mPivot); }
    }

    internal static Vector2 PivotOffset(Pivot p)
    {
        float x = 0.5f, y = 0.5f;
        if (p == Pivot.TopLeft || p == Pivot.Left || p == Pivot.BottomLeft) x = 0f;
        else if (p == Pivot.TopRight || p == Pivot.Right || p == Pivot.BottomRight) x = 1f;
        if (p == Pivot.TopLeft || p == Pivot.Top || p == Pivot.TopRight) y = 1f;
        else if (p == Pivot.BottomLeft || p == Pivot.Bottom || p == Pivot.BottomRight) y = 0f;
        return new Vector2(x, y);
    }

    // Base behaviour: snaps the local position to whole pixels.
    public virtual void MakePixelPerfect()
    {
        Vector3 p = transform.localPosition;
        p.x = Mathf.Round(p.x);
        p.y = Mathf.Round(p.y);
        transform.localPosition = p;
    }
}
