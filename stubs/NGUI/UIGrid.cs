// Stand-in for the NGUI UI kit's UIGrid (no Unity here): lays out the active children in rows or columns of fixed-size cells.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    // Cells per row (Horizontal) or per column (Vertical); 0 means no limit.
    public int maxPerLine = 0;
    // Which point of the laid-out block sits at the grid's origin.
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    // Set to have the grid lay itself out on its next update.
    public bool repositionNow = false;

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    // Active children in layout order.
    List<Transform> GetChildList()
    {
        Transform t = transform;
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (child != null && child.gameObject.activeSelf) list.Add(child);
        }
        if (sorting == Sorting.Alphabetic)
        {
            list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        }
        return list;
    }

    public void Reposition()
    {
        repositionNow = false;
        List<Transform> list = GetChildList();
        int x = 0;
        int y = 0;
        int maxCol = 0;
        int maxRow = 0;
        Vector3[] places = new Vector3[list.Count];
        for (int i = 0; i < list.Count; i++)
        {
            float z = list[i].localPosition.z;
            int col = arrangement == Arrangement.Horizontal ? x : y;
            int row = arrangement == Arrangement.Horizontal ? y : x;
            places[i] = new Vector3(cellWidth * col, -cellHeight * row, z);
            if (col > maxCol) maxCol = col;
            if (row > maxRow) maxRow = row;
            x++;
            if (maxPerLine > 0 && x >= maxPerLine)
            {
                x = 0;
                y++;
            }
        }
        // Shift the block so the chosen pivot of it lands on the origin (TopLeft: no shift).
        Vector2 po = UIWidget.PivotOffset(pivot);
        float fx = maxCol * cellWidth * po.x;
        float fy = -maxRow * cellHeight * (1f - po.y);
        for (int i = 0; i < list.Count; i++)
        {
            Vector3 p = places[i];
            p.x -= fx;
            p.y -= fy;
            list[i].localPosition = p;
        }
    }
}
