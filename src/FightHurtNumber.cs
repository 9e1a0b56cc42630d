/*
 * Plays a floating hit-number pop on its own GameObject with NGUI tweens, then destroys the
 * object. changeNumber lifts the object 30 units and starts two tweens together: a scale from 0.2
 * to 0.4 and a rise of 50 units. It hangs play1 on the scale tween's finish; play1 hands on to
 * play2, and play2 hands on to del. Every step reuses the shared fromX and toX fields and replaces
 * any tween component of the same kind before adding a new one. With the default times the chain
 * runs 0.4 + 0.1 + 0.1 = 0.6 seconds before the object is gone.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using WW;
/// <summary>
/// 战斗中的 伤害文本跳动
/// </summary>
public class FightHurtNumber : MonoBehaviour {
    /// <summary>
    /// 放大所用的时间
    /// </summary>
    public float time1 = 0.4f;
    /// <summary>
    /// 缩小所用的时间
    /// </summary>
    public float time2 = 0.1f;
    /// <summary>
    /// 放大所用的时间
    /// </summary>
    public float time3 = 0.4f;
    /// <summary>
    /// 缩小所用的时间
    /// </summary>
    public float time4 = 0.1f;
    /// <summary>
    /// 落下所用的时间
    /// </summary>
    public float time5 = 0.3f;
    /// <summary>
    /// 改变的坐标
    /// </summary>
    private Vector3 fromX, toX;
    /// <summary>
    /// 装text的数组
    /// </summary>
    ArrayList listUISprite = new ArrayList();
    /// <summary>
    /// 颜色
    /// </summary>
    Color colors;
    /// <summary>
    /// 图片资源名称
    /// </summary>
    private string typePic = "ui_500_";
    /// <summary>
    /// 长度
    /// </summary>
    int allLength;
    // Use this for initialization 
    void Start() { changeNumber(battleHurtBaseType.hurt, battleHurtTip.battleHurtTip_AddAttack_DOWN, Random.Range(-99999999, 99999999), new Vector3(0, 0, 0)); }
    /// <summary>
    /// 暴击图片对象
    /// </summary>
    private Image Pic_baoji;
    /// <summary>
    /// 需要飘动的y
    /// </summary>
    int goY = 40;
    /// <summary>
    /// 改变数字
    /// </summary>
    public void changeNumber(battleHurtBaseType hurtType, battleHurtTip type, int hurt_number,Vector3 fromXYZ)
    {
        // Moves the start point up by 30 local units at once, before any tween reads the position,
        // and sets z to 0.
        Vector3 temPos;
        {
            temPos = new Vector3();
            temPos.x = gameObject.transform.localPosition.x;
            temPos.y = gameObject.transform.localPosition.y + 30;
            temPos.z = 0;
            gameObject.transform.localPosition = temPos;
        }

        //动画第一步放大
        fromX.Set(0.2f, 0.2f, 0.2f);
        toX.Set(0.4f, 0.4f, 0.4f);
        // The old TweenScale is destroyed and a fresh one added, so handlers attached to the old
        // onFinished list do not carry into this step.
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
            Destroy(ts);
        ts = gameObject.AddComponent<TweenScale>();
        ts.from = fromX; ts.to = toX; ts.duration = time1;
        ts.delay = 0.0f;

        //开始飞动
        fromX = gameObject.transform.localPosition;
        toX = gameObject.transform.localPosition;
        toX.y += 50;
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp != null)
            Destroy(tp);
        tp = gameObject.AddComponent<TweenPosition>();
        tp.from = fromX; tp.to = toX; tp.duration = time1;
        tp.delay = 0;

        //第二部动画
        EventDelegate.Add(ts.onFinished, play1);
    }

    /// <summary>
    /// 第二步播放
    /// </summary>
    private void play1()
    {
        //动画第二步放大
        fromX.Set(0.375f, 0.375f, 0.375f);
        // Shrinks from 0.375 to 0.25 over time2 (0.1 s by default) after the first grow step.
        toX.Set(0.25f, 0.25f, 0.25f);
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
            Destroy(ts);
        ts = gameObject.AddComponent<TweenScale>();
        ts.from = fromX; ts.to = toX; ts.duration = time2;
        //第3步动画
        EventDelegate.Add(ts.onFinished, play2);
    }
    /// <summary>
    /// 第3步播放
    /// </summary>
    private void play2()
    {
        //动画第3步放大
        fromX.Set(0.4f, 0.4f, 0.4f);
        // From and to are both 0.4, so this step snaps the scale to 0.4 and holds it for time2
        // before del removes the object.
        toX.Set(0.4f, 0.4f, 0.4f);
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
            Destroy(ts);
        ts = gameObject.AddComponent<TweenScale>();
        ts.from = fromX; ts.to = toX; ts.duration = time2;
        //删除
        EventDelegate.Add(ts.onFinished, del);
    }
    /// <summary>
    /// 第4步播放
    /// </summary>
    private void play3()
    {
        //动画第4步放大
        fromX.Set(0.33333334f, 0.33333334f, 0.33333334f);
        // Holds the scale at one third for time3, then destroys the object.
        toX.Set(0.33333334f, 0.33333334f, 0.33333334f);
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
            Destroy(ts);
        ts = gameObject.AddComponent<TweenScale>();
        ts.from = fromX; ts.to = toX; ts.duration = time3;
        //删除
        EventDelegate.Add(ts.onFinished, del);
    }
    /// <summary>
    /// 第5步播放
    /// </summary>
    private void play5() {
        //开始飞动
        fromX = gameObject.transform.localPosition;
        toX = gameObject.transform.localPosition;
        // Rises by goY (40 by default) over time5, then removes the object.
        toX.y += goY;
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp != null)
            Destroy(tp);
        tp = gameObject.AddComponent<TweenPosition>();
        tp.from = fromX; tp.to = toX; tp.duration = time5;
        tp.delay = 0;


        EventDelegate.Add(tp.onFinished, del);
    }
    /// <summary>
    /// 第三部动画
    /// </summary>
    private void play4() {
        //第四部动画
        fromX.Set(0.33333334f, 0.33333334f, 0.33333334f);
        // Squeezes x to a tenth of the start and stretches y to four times it (0.0333/0.3333 = 0.1
        // and 1.3333/0.3333 = 4) while rising 50 units over time4.
        toX.Set(0.033333335f, 1.3333334f, 0.33333334f);
        TweenScale ts = gameObject.GetComponent<TweenScale>();
        if (ts != null)
            Destroy(ts);
        ts = gameObject.AddComponent<TweenScale>();
        ts.from = fromX; ts.to = toX; ts.duration = time4;
        //开始飞动
        fromX = gameObject.transform.localPosition;
        toX = gameObject.transform.localPosition;
        toX.y += 50;
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp != null)
            Destroy(tp);
        tp = gameObject.AddComponent<TweenPosition>();
        tp.from = fromX; tp.to = toX; tp.duration = time4;
        tp.delay = 0;
        // Only the scale tween's finish triggers del; the position tween runs for the same time4.
        EventDelegate.Add(ts.onFinished, del);
    }

    private void aggin()
    {
        //开始飞动
        TweenPosition tp = gameObject.GetComponent<TweenPosition>();
        if (tp != null)
            Destroy(tp);
        tp = gameObject.AddComponent<TweenPosition>();
        // Replays a position tween over a fixed 3 seconds between whatever fromX and toX last
        // held, so the path depends on the step that ran before.
        tp.from = fromX; tp.to = toX; tp.duration = 3;
        tp.delay = 0;
        EventDelegate.Add(tp.onFinished, del);
    }

    //最后的删除（消除对象）
    private void del()
    {
        // Destroying the GameObject also removes any tween component still attached to it.
        Destroy(gameObject);
    }
}
