/*
 * Runs timers and throttled per-frame callbacks on one component attached to the persistent object
 * from EternalGameObject. The addTimeCount overloads wrap a callback in a TimeCount and store it
 * under an increasing integer handle with a repeat count. They return that handle for use with
 * removeTimeCount. Every 0.1 s, updateTimeCount collects completed timers and fires their
 * callbacks, then either removes each timer or restarts it. Separately, Update calls each
 * registered Action every sixth frame until it is removed or DelAllAction clears the list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace WW
{
    public class InvokeManager : MonoBehaviour
    {
        /// <summary>
        /// Logs the MonoHelper.PrintLog marker string at error level.
        /// </summary>
        public static void TrLua()
        {
            Log.error(MonoHelper.PrintLog);
        }
        /// <summary>
        /// Pairs a timer with its remaining number of firings.
        /// </summary>
        class TimeCountTime
        {
            public TimeCount count;

            public float repeatTimes;

            public TimeCountTime(TimeCount count, float repeatTimes)
            {
                this.count = count;
                this.repeatTimes = repeatTimes;
            }

            /// <summary>
            /// Returns true when the timer should be dropped. A count equal to FOREVER never
            /// expires; otherwise the count drops by one and expires at zero or below. Example: 3
            /// expires on the third call, the default 1 on the first, and 0.5 also on the first,
            /// since 0.5 - 1 &lt;= 0.
            /// </summary>
            public bool decrease()
            {
                if (repeatTimes == InvokeManager.FOREVER)
                {
                    return false;
                }
                return (this.repeatTimes -= 1) <= 0;
            }
        }

        private Dictionary<int, TimeCountTime> timeCounts = new Dictionary<int, TimeCountTime>();
        private List<Action> actions = new List<Action>();

        /// <summary>
        /// This is the next handle to hand out. It only increases here, so a removed handle is not
        /// given out again by addTimeCount.
        /// </summary>
        public static int index = 0;

        /// <summary>
        /// Pass this as repeatTime to fire indefinitely; decrease compares against its current
        /// value.
        /// </summary>
        public static int FOREVER = -1;

        private static InvokeManager manager = null;

        /// <summary>
        /// Holds the keys of completed timers. It is filled and cleared within a single
        /// updateTimeCount call, so the dictionary is never modified while it is being enumerated.
        /// </summary>
        private List<int> deletes = new List<int>();

        private static InvokeManager getInstance()
        {
            if (manager == null)
            {
                manager = EternalGameObject.getInstance().AddComponent<InvokeManager>();
                // Polls immediately and then every 0.1 s, so a completed timer is noticed on the
                // next poll rather than the exact frame it completes.
                manager.InvokeRepeating("updateTimeCount", 0.0f, 0.1f);
            }
            return manager;
        }

        public static int addTimeCount(TimeCount count, float repeatTime = 1)
        {
            TimeCountTime tcTime = new TimeCountTime(count, repeatTime);
            // Dictionary.Add throws on a duplicate key; keys stay unique because index only grows
            // in this method.
            getInstance().timeCounts.Add(index, tcTime);
            return index++;
        }

        /// <summary>
        /// The time value goes to the TimeCount constructor. With the defaults, the action fires
        /// once.
        /// </summary>
        public static int addTimeCount(Action action, float time = 0.1f, float repeatTime = 1)
        {
            TimeCount count = new TimeCount(time, TIMECOUNT_TYPE.TC_T_NORMAL);
            count.CallBackAction = action;
            return addTimeCount(count, repeatTime);
        }



        /// <summary>
        /// 延时调用某个方法
        /// </summary>
        /// <param name="functionName">方法名字</param>
        /// <param name="time">需要延时的时间</param>
        /// <param name="repeatTime">重复次数</param>
        /// <param name="obj"></param>
        /// <param name="skillName"></param>
        /// <returns></returns>
        public static int addTimeCount2(string functionName, float time, float repeatTime, GameObject obj, string skillName)
        {
            TimeCount count = new TimeCount(time, TIMECOUNT_TYPE.TC_T_NORMAL);
            count.FunctionName = functionName;
            count.Obj = obj;
            count.SkillName = skillName;
            return addTimeCount(count, repeatTime);
        }

        /// <summary>
        /// 延时调用某个方法
        /// </summary>
        /// <param name="action">方法委托</param>
        /// <param name="time">需要延时的时间</param>
        /// <param name="repeatTime">重复次数</param>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int addTimeCount3(Action<GameObject, String> action, float time, float repeatTime, GameObject obj, string str)
        {
            TimeCount count = new TimeCount(time, TIMECOUNT_TYPE.TC_T_NORMAL);
            count.SkillName = str;
            count.CallBackAction2 = action;
            count.Obj = obj;
            return addTimeCount(count, repeatTime);
        }

        /// <summary>
        /// 动态调用的方法
        /// </summary>
        /// <param name="action"></param>
        /// <param name="time"></param>
        /// <param name="repeatTime"></param>
        /// <param name="obj"></param>
        /// <param name="str"></param>
        /// <param name="ver3"></param>
        /// <param name="isbool"></param>
        /// <returns></returns>
        public static int addTimeCount4(Action<GameObject, String, List<Vector3>, bool> action, float time, float repeatTime, GameObject obj, string str, List<Vector3> ver3, bool isbool)
        {
            TimeCount count = new TimeCount(time, TIMECOUNT_TYPE.TC_T_NORMAL);
            count.SkillName = str;
            count.CallBackAction3 = action;
            count.Obj = obj;
            count.Ver3 = ver3;
            count.IsBool = isbool;
            return addTimeCount(count, repeatTime);
        }

        /// <summary>
        /// An unknown handle is ignored, because Dictionary.Remove simply returns false.
        /// </summary>
        public static void removeTimeCount(int index)
        {
            getInstance().timeCounts.Remove(index);
        }

        public static void addAction(Action action)
        {
            getInstance().actions.Add(action);
        }

        public static void removeAction(Action action)
        {
            getInstance().actions.Remove(action);
        }

        public void updateTimeCount()
        {
            // The first pass only gathers keys and the callbacks run in the second pass, so a
            // callback that adds or removes timers does not disturb the enumeration.
            foreach (KeyValuePair<int, TimeCountTime> kvp in timeCounts)
            {
                if (kvp.Value.count.isComplete)
                {
                    deletes.Add(kvp.Key);
                }
            }

            foreach (int key in deletes)
            {
                // This check is repeated because an earlier callback in the same pass may already
                // have removed this timer.
                if (timeCounts.ContainsKey(key))
                {
                    TimeCountTime tct = timeCounts[key];
                    tct.count.callBack();

                    if (tct.decrease())
                    {
                        timeCounts.Remove(key);
                    }
                    else
                    {
                        // The timer is re-initialised so it can complete again on a later poll.
                        tct.count.init();
                    }
                }
            }
            deletes.Clear();
        }

        public void Update()
        {
            // Throttles the actions to every sixth frame, which is about 10 times a second at 60
            // fps.
            if (Time.frameCount % 6 == 0)
            {
                for (int i = 0; i < actions.Count; i++)
                {
                    Action act = actions[i];
                    if (act != null)
                    {
                        act();
                    }
                    else
                    {
                        // A null entry is removed. The i-- keeps the element that shifts into slot
                        // i from being skipped.
                        actions.Remove(act);
                        i--;
                    }
                }
            }
        }

        public static void DelAllAction()
        {
            getInstance().actions.Clear();
        }

    }
}
