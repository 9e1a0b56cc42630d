/*
 * Moves ball along a curve. Awake samples 200 points of a curve whose control points are the first
 * five transforms in gameOjbet_tran. Update then advances the ball by one point each time Timer
 * exceeds the per-step interval.
 */
using System.Collections.Generic;
using UnityEngine;

public class quxian : MonoBehaviour {

    public List<Transform> gameOjbet_tran = new List<Transform>();
    private List<Vector3> point = new List<Vector3>();
    public float Speed = 1; //-- 实际的速度控制需要转化
    public float Time1 = 2;
    private int pointNum = 200;//需要把距离切割成多少断
    private int i = 1;
    public GameObject ball;

    void Init()
    {
        Debug.Log(Time1);
        point = new List<Vector3>();
        // The parameter runs from 0 to 1 over the 200 points, so the last point is the curve's end.
        for (int i = 0; i < pointNum; i++)
        {

            // Four rounds of Lerp at the same t reduce the five control points to one point, the
            // repeated-interpolation construction of a degree-four Bézier curve.
            Vector3 a = Vector3.Lerp(gameOjbet_tran[0].position, gameOjbet_tran[1].position, i / (pointNum - 1.0F));
            Vector3 b = Vector3.Lerp(gameOjbet_tran[1].position, gameOjbet_tran[2].position, i / (pointNum - 1.0F));
            Vector3 c = Vector3.Lerp(gameOjbet_tran[2].position, gameOjbet_tran[3].position, i / (pointNum - 1.0F));
            Vector3 d = Vector3.Lerp(gameOjbet_tran[3].position, gameOjbet_tran[4].position, i / (pointNum - 1.0F));


            Vector3 e = Vector3.Lerp(a, b, i / (pointNum - 1.0F));
            Vector3 f = Vector3.Lerp(b, c, i / (pointNum - 1.0F));
            Vector3 g = Vector3.Lerp(c, d, i / (pointNum - 1.0F));

            Vector3 x = Vector3.Lerp(e, f, i / (pointNum - 1.0F));
            Vector3 z = Vector3.Lerp(f, g, i / (pointNum - 1.0F));

            Vector3 k = Vector3.Lerp(x, z, i / (pointNum - 1.0F));
            point.Add(k);

        }
    }
    void OnDrawGizmos()
    {
    }

    void Awake()
    {

        Init();
        // Turns the total time into a per-step interval; with Time1 at 2, each step waits 0.01 s.
        // Update moves at most one step per frame, so slow frames stretch the run.
        Time1 = Time1 / 200;
    }
    float Timer = 0;
    // Update is called once per frame
    void Update()
    {
        Timer += Time.deltaTime;

        if (Timer > Time1 && i < point.Count)
        {
            Timer = 0;
            // A t of 1 gives point[i] itself; i starts at 1 and stops at point.Count, so the ball
            // ends on the last point.
            ball.transform.localPosition = Vector3.Lerp(point[i - 1], point[i], 1f);
            i++;
        }
    }
}
