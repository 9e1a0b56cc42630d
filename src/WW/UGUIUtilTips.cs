/*
 * Shows floating tip messages one at a time. Each showTips call instantiates a fresh tips prefab,
 * primes its UGUITips with the text, and pushes it onto a static queue shared by every instance.
 * Update on a live component then plays the queued tips, one per GameVariable.showTipTimeAginDelay
 * seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace WW
{
/// <summary>
/// UGUI的飘字设置
/// </summary>
public class UGUIUtilTips : MonoBehaviour
{
    /// <summary>
    /// Holds a prefab only between its creation and its enqueue. Both showTips overloads null it
    /// afterwards, so each call builds a new object.
    /// </summary>
    private static GameObject tipsGOB;

    private float timer = 1.0f;

    private static Queue<UGUITips> queues = new Queue<UGUITips>();

    private UGUITips itUITips;

    static void readTipsGOB()
    {
        //如果没有提示的对象，那么就生成一个
        if (tipsGOB == null)
        {
            tipsGOB = Instantiate(Resources.Load("Prefab/Global/tips")) as GameObject;
            tipsGOB.SetActive(false);
            if (GameVariable.tips != null)
            {
                // Without GameVariable.tips the new object stays at the scene root with its prefab
                // transform.
                tipsGOB.gameObject.transform.parent = GameVariable.tips.transform;
                tipsGOB.gameObject.transform.localPosition = new Vector3(0, 50, 0);
                tipsGOB.gameObject.transform.localScale = Vector3.one * 0.9f;
            }
        }
    }

    public static void showTips(string tips, bool isShowBG = true)
    {
        readTipsGOB();
        Log.log(tips);
        UGUITips uguiTips = tipsGOB.GetComponent<UGUITips>();
        uguiTips.showTips(tips, isShowBG);

        queues.Enqueue(uguiTips);
        tipsGOB = null;
    }

    /// <summary>
    /// 从指定的父类来拥有该对象
    /// </summary>
    public static void showTips(string tips, Transform trans, bool isShowBG = true)
    {
        // Parents the tip under the given transform instead of GameVariable.tips, and unlike the
        // other overload does not log the text.
        if (tipsGOB == null)
        {
            tipsGOB = Instantiate(Resources.Load("Prefab/Global/tips")) as GameObject;
            tipsGOB.SetActive(false);
            tipsGOB.gameObject.transform.parent = trans;
            tipsGOB.gameObject.transform.localPosition = new Vector3(0, 50, 0);
            tipsGOB.gameObject.transform.localScale = Vector3.one * 0.9f;
        }
        UGUITips uguiTips = tipsGOB.GetComponent<UGUITips>();
        uguiTips.showTips(tips, isShowBG);

        queues.Enqueue(uguiTips);
        tipsGOB = null;
    }

    private void Start()
    {
        timer = GameVariable.showTipTimeAginDelay;
    }

    public void Update()
    {
        // The timer only runs while tips are waiting, so a tip queued after the queue drained
        // first waits out whatever remained of the last interval.
        if (queues.Count > 0)
        {
            // A tip plays only when timer sits exactly at the delay, which holds because the reset
            // below assigns the value directly. Example with a 1 s delay: a tip plays, timer
            // counts down over the following frames, drops to 0 or below, is set back to 1, and
            // the next frame plays the next tip.
            if (timer == GameVariable.showTipTimeAginDelay)
            {
                itUITips = queues.Dequeue();
                itUITips.Play();
            }
            
            timer -= Time.deltaTime;

            if (timer <= 0)
            {
                timer = GameVariable.showTipTimeAginDelay;
            }
        }
    }
}
}
