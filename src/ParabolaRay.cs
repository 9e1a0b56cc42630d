/*
 * Previews a parabolic trajectory along this transform's facing direction and finds the first
 * collider it meets. Each Update samples the curve at fixed horizontal steps and places a marker
 * on each sample. It raycasts between consecutive samples, carrying the segment start in
 * prevPoint. The first hit redraws the LineRenderer up to that point.
 */
using System.Collections.Generic;
using UnityEngine;

public class ParabolaRay : MonoBehaviour
{
    public float space = 5f;

    /// <summary>
    /// Quadratic coefficient of the height curve; negative values bend it downward.
    /// </summary>
    public float a;

    private float k;

    private float b;

    public LineRenderer line;

    public int density;

    private List<GameObject> points = new List<GameObject>();

    public GameObject sphere;

    private Vector3 prevPoint;

    private void Start()
    {
        for (int i = 0; i < density; i++)
        {
            points.Add(Object.Instantiate(sphere));
        }
        line.SetVertexCount(density + 1);
        prevPoint = base.transform.position;
    }

    private void Update()
    {
        Vector3 vector = base.transform.forward;
        vector.y = 0f;
        // Slope of the aim, the vertical part of forward over its horizontal length; forward (0,
        // 0.6, 0.8) gives 0.75.
        k = base.transform.forward.y / vector.magnitude;
        b = k;
        bool flag = false;
        prevPoint = base.transform.position;
        for (int i = 0; i < density; i++)
        {
            Vector3 position = GetPosition((float)i * space);
            points[i].transform.position = position;
            // A hit ends the loop, so markers beyond it keep their positions from earlier frames.
            flag = Cast(position);
            if (flag)
            {
                break;
            }
        }
    }

    private Vector3 GetPosition(float z)
    {
        // Height above the origin at horizontal distance z; with a = -0.05 and b = 0.75, z = 5
        // gives -1.25 + 3.75 = 2.5.
        float num = a * z * z + b * z;
        Vector3 vector = base.transform.forward;
        vector.y = 0f;
        vector = vector.normalized;
        Vector3 result = base.transform.position + vector * z;
        result.y = base.transform.position.y + num;
        return result;
    }

    private bool Cast(Vector3 currentPoint)
    {
        Vector3 vector = currentPoint - prevPoint;
        if (Physics.Raycast(prevPoint, vector.normalized, out var hitInfo, vector.magnitude))
        {
            SetLine(hitInfo.point);
            prevPoint = base.transform.position;
            return true;
        }
        prevPoint = currentPoint;
        return false;
    }

    private void SetLine(Vector3 endPos)
    {
        Vector3 position = base.transform.position;
        endPos.y = 0f;
        position.y = 0f;
        // Spreads the density vertices evenly over the horizontal span to the hit; the last vertex
        // is set separately below.
        float num = Vector3.Distance(position, endPos) / (float)density;
        for (int i = 0; i < density; i++)
        {
            line.SetPosition(i, GetPosition((float)i * num));
        }
        // endPos had its height zeroed, so the final vertex and the sphere sit at the hit's x and
        // z at height zero.
        line.SetPosition(density, endPos);
        sphere.transform.position = endPos;
    }
}
