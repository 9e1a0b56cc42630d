/*
 * Static timing helpers that start each coroutine on BriraTroHelper.instance, so callers need no
 * MonoBehaviour of their own. Each public method wraps a private iterator. The one-shot delays
 * pass a callback an optional GameObject or string. The interval methods repeat a callback, and
 * the rest run per-frame updates driven by Time.deltaTime. The methods return void, so no
 * coroutine handle comes back to stop a timer early. WaitForSeconds and deltaTime both follow
 * Time.timeScale.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 计时器 延时工具
/// </summary>
public class DTime
{
    public delegate void DTimeCall();
    

    public delegate void DTimerCall(GameObject go);

    public delegate void DTimerCall2(string go);

    /// <summary>
    /// Unlike the other helpers, this only returns the iterator. The caller must pass it to
    /// StartCoroutine, and action then runs once after delaySeconds.
    /// </summary>
    static public IEnumerator DelayToInvokeDo(System.Action action, float delaySeconds)
    {
        yield return new WaitForSeconds(delaySeconds);
        action();
    }

 
    public static void ExecuteAfterSeconds3(float seconds, DTimerCall2 callfunc, string go)
    {
        // All timers run on BriraTroHelper.instance, so they stop if that object is disabled or
        // destroyed.
        BriraTroHelper.instance.StartCoroutine(Excute3(seconds, callfunc, go));
    }
    private static IEnumerator Excute3(float seconds, DTimerCall2 callfunc, string go)
    {
        yield return new WaitForSeconds(seconds);
        callfunc(go);
    }

    public static void ExecuteAfterSeconds2(float seconds, DTimerCall callfunc, GameObject go)
    {
        BriraTroHelper.instance.StartCoroutine(Excute2(seconds, callfunc, go));
    }
    private static IEnumerator Excute2(float seconds, DTimerCall callfunc, GameObject go)
    {
        yield return new WaitForSeconds(seconds);
        callfunc(go);
    }

    /// <summary>
    /// s秒后执行一次callfunc
    /// </summary>
    public static void ExecuteAfterSeconds(float seconds, DTimeCall callfunc)
    {
        BriraTroHelper.instance.StartCoroutine(Excute(seconds, callfunc));
    }
    private static IEnumerator Excute(float seconds, DTimeCall callfunc)
    {
        yield return new WaitForSeconds(seconds);
        callfunc();
    }
    /// <summary>
    /// 等待Timer后 改变go活动状态
    /// </summary>
    public static void ChangeEnabledState(GameObject go, bool state, float timer)
    {
        BriraTroHelper.instance.StartCoroutine(IChangeEnabledState(go, state, timer));
    }
    private static IEnumerator IChangeEnabledState(GameObject go, bool state, float timer)
    {
        // Counts down by each frame's deltaTime. A timer of zero or less skips the loop, so
        // SetActive runs at once inside the StartCoroutine call.
        while (timer > 0)
        {
            timer -= Time.deltaTime;
            yield return null;
        }
        go.SetActive(state);
    }

    /// <summary>
    /// 以interval间隔循环执行callfunc,循环次数为count，先等待一个interval才执行
    /// </summary>
    /// <param name="interval"></param>
    /// <param name="callfunc"></param>
    /// <param name="count"></param>
    public static void IntervalCall(float interval, DTimeCall callfunc, int count)
    {
        BriraTroHelper.instance.StartCoroutine(IIntervalCall(interval, callfunc, count));
    }
    private static IEnumerator IIntervalCall(float interval, DTimeCall callfunc, int count)
    {
        // A count of zero or less calls nothing. For example, interval 1 and count 3 calls at
        // about 1s, 2s and 3s.
        while (count > 0)
        {
            yield return new WaitForSeconds(interval);
            count--;
            callfunc();
        }

    }

    /// <summary>
    /// 直接执行一次callfunc,并以interval间隔循环执行callfunc,循环次数为count,count小于0时可无限循环
    /// </summary>
    /// <param name="interval"></param>
    /// <param name="callfunc"></param>
    /// <param name="count"></param>
    public static void FirstIntervalCall(float interval, DTimeCall callfunc, int count)
    {
        BriraTroHelper.instance.StartCoroutine(FirstIIntervalCall(interval, callfunc, count));
    }
    private static IEnumerator FirstIIntervalCall(float interval, DTimeCall callfunc, int count)
    {
        // The first call runs inside StartCoroutine before any wait. Count 3 with interval 1 calls
        // at 0s, 1s and 2s, while a count of 0 or below loops until the host object's coroutines
        // stop.
        if (count > 0)
        {
            while (count > 0)
            {
                count--;
                callfunc();
                yield return new WaitForSeconds(interval);
            }

        }
        else
        {
            while (true)
            {
                callfunc();
                yield return new WaitForSeconds(interval);
            }
        }

    }

    /// <summary>
    /// 数值变化任意周期
    /// </summary>
    /// <param name="start">开始数值</param>
    /// <param name="end">结尾数值</param>
    /// <param name="value">数值变化每秒</param>
    public static void ValueChange(float start, float end, float value,int i=0)
    {
        // An i of 0 picks IvalueChange and any other value picks IvalueChange2. The two iterators
        // shown run the same steps.
        switch (i)
        {
            case 0:
                BriraTroHelper.instance.StartCoroutine(IvalueChange(start, end, value));

                break;
            default:
                BriraTroHelper.instance.StartCoroutine(IvalueChange2(start, end, value));
                break;
        }


    }
    static IEnumerator IvalueChange(float start, float end, float value)
    {
        float time1 = 0;
        // Runs only while start is below end, so a start at or above end returns at once. The
        // value is only written to the log, never returned.
        while (start < end)
        {
            time1 += Time.deltaTime;
            // Within 0.1 of end the value snaps to end, which also ends the loop after the
            // following yields.
            if (Mathf.Abs(start - end) < 0.1f)  //差距
            {
                start = end;
                yield return 0;
            }
            else
            {
                // Each frame start moves the fraction time1/value of the remaining gap. For
                // example, 0 to 10 with value 2 and 0.1s frames gives 0.5, then 1.45. Once time1
                // reaches value the fraction clamps to 1, so start equals end.
                start = Mathf.Lerp(start, end, time1 / value);
                Debug.Log(start);
            }
            yield return null;
        }
    }

    static IEnumerator IvalueChange2(float start, float end, float value)
    {
        float time1 = 0;
        while (start < end)
        {
            time1 += Time.deltaTime;
            if (Mathf.Abs(start - end) < 0.1f)  //差距
            {
                start = end;
                yield return 0;
            }
            else
            {
                start = Mathf.Lerp(start, end, time1 / value);
                Debug.Log(start);
            }
            yield return null;
        }
    }


    /// <summary>
    /// 执行时间持续性函数
    /// </summary>
    /// <param name="end"></param>
    /// <param name="call"></param>
    public static void Continued(float end, System.Action call)
    {
        BriraTroHelper.instance.StartCoroutine(continued(end, call));
    }
    static IEnumerator continued(float end, System.Action call)
    {
        float start = 0;
        // call runs every frame, the first one at once, until the summed deltaTime reaches end. An
        // end of zero or less never calls it.
        while (start < end)
        {
            start += Time.deltaTime;
            call();
            yield return null;
        }
    }
}
