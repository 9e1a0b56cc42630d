/*
 * Turns test1 and test2 around their Y axes to face each other, at Start and again on every
 * Update. It also offers helpers that return the Y-axis angle, in degrees, from one point toward
 * another. Those helpers accept either Vector3 positions or X/Y pairs mapped onto the XZ plane.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class ZhanDouLoading : MonoBehaviour
{
    private GameObject fightDirector;//假的FightUI下的根节点

    private GameObject FightUIRoot;

    public GameObject test1;
    public GameObject test2;

    void Start()
    {
        init();
    }

    public void init()
    {
        rotationGameobjectA(test1, test2.transform.localPosition);
        rotationGameobjectA(test2, test1.transform.localPosition);
    }


    public void rotationGameobjectA(GameObject from, Vector3 go)
    {
        // go is expressed in from's local space, and atan2(x, z) gives the yaw toward it. A local
        // point of (1,0,1) gives 45 degrees, and a point straight ahead gives 0.
        Vector3 targetDir = from.transform.InverseTransformPoint(go);
        float a = Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;

        from.transform.Rotate(0, a, 0);
    }

    /// <summary>
    /// 返回目标坐标针对from 物体的右方向的夹角
    /// </summary>
    /// <param name="from">坐标物体</param>
    /// <param name="to"></param>
    /// <returns></returns>
    public float VectorAngle(Vector3 from, Vector3 to)
    {
        // Creates a temporary GameObject on each call and destroys it afterwards.
        GameObject go = new GameObject();
        // The temporary object has no parent and no rotation, so its frame is just shifted to
        // from. From (0,0,0) to (1,0,0) gives 90.
        go.transform.localPosition = from;
        Vector3 targetDir = go.transform.InverseTransformPoint(to);
        // Destroy takes effect later in the frame, but the point has already been converted.
        Destroy(go);

        return Mathf.Atan2(targetDir.x, targetDir.z) * Mathf.Rad2Deg;

    }

    public float VectorAngle(float x1, float y1, float x2, float y2)
    {
        Debug.LogError("x1 " + x1 + " y1 " + y1 + " x2 " + x2 + " y2 " + y2);
        // The second coordinate becomes z so the angle is measured in the XZ plane.
        Vector3 f = new Vector3(x1, 0, y1);
        Vector3 t = new Vector3(x2, 0, y2);
        return VectorAngle(f, t);
    }

    // Update is called once per frame
    void Update()
    {
        // Re-aiming each frame keeps both objects facing each other if either moves.
        init();
    }
}
