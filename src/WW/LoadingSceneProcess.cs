/*
 * Wraps Unity's asynchronous scene loading in two flows. start and startLoad begin a load that
 * activates on its own; getProgress and isComplete report on it. OnStart and LoadScene (or
 * XinShouStart) keep the operation in mAsy, and LoadScene holds activation back. OnUpdate, called
 * repeatedly, moves a displayed percentage one step per call toward the real progress. It lets the
 * scene activate once that percentage reaches 100 and iscomback is true.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace WW
{
    public class LoadingSceneProcess
    {
        private AsyncOperation async;
        private string levelname;
        private bool isAdditive;

        private AsyncOperation mAsy;

        private UIProgressBar mProgerssbar;
        private UILabel mLabel;
        private UISprite mProBar;

        /// <summary>
        /// 进度条
        /// </summary>
        private int mProgerss = 0;

        private bool isCom = false;

        private float progerss;

        public LoadingSceneProcess(string levelName, bool isAdditive, UILabel label, UIProgressBar bar, UISprite probar)
        {
            this.levelname = levelName;
            this.isAdditive = isAdditive;
            this.mLabel = label;
            this.mProgerssbar = bar;
            mProBar = probar;
        }

        public void start()
        {
            // The coroutine runs on the persistent helper object, so it survives the scene change.
            EternalGameObject.getMonoHelper().StartCoroutine(startLoad());
        }

        public int getProgress()
        {
            if (this.async != null)
            {
                // Converts progress to a whole percentage, so a progress of 0.9 gives 90.
                int a = (int)(this.async.progress * 100);
                return a;
            }
            else
            {
                return 0;
            }
        }

        public bool isComplete()
        {
            // This is true only when Unity reports progress 1.0. It is false until start has
            // created the operation.
            return this.getProgress() >= 100;
        }

        IEnumerator startLoad()
        {
            if (this.isAdditive)
            {
                async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(levelname, LoadSceneMode.Additive);
            }
            else
            {
                async = UnityEngine.SceneManagement.SceneManager.LoadSceneAsync(levelname);
            }

            yield return async;
        }

        public void OnStart()
        {
            EternalGameObject.getMonoHelper().StartCoroutine(LoadScene());
        }

        public void XinShouStart()
        {
            mAsy = SceneManager.LoadSceneAsync(levelname);
        }

        IEnumerator LoadScene()
        {


            if (this.isAdditive)
            {
                mAsy = SceneManager.LoadSceneAsync(levelname, LoadSceneMode.Additive);
            }
            else
            {
                mAsy = SceneManager.LoadSceneAsync(levelname);
            }
            mAsy.allowSceneActivation = false;//true = 自动跳转场景。false = 不使用 Unity 自动跳转场景功能 

            // Yielding a bool makes Unity wait one frame, not until the load finishes; progress is
            // then driven through OnUpdate.
            yield return mAsy.isDone;
        }

        //false = 不使用 Unity 自动跳转场景功能  需要手动打开 allowSceneActivation
        public void OnUpdate(bool iscomback)
        {
            //GameVariable.noviceXinShou < 2   进入游戏了当前所有点击为 2
            if (GameVariable.noviceXinShou < 2)
            {
                // In the novice flow, where noviceXinShou is below 2, iscomback alone allows
                // activation at once, without waiting for the displayed bar.
                if (iscomback)
                {
                    mAsy.allowSceneActivation = true;
                }
            }

            // When activation is held back, Unity's progress stops at 0.9, so any value from 0.9
            // up counts as 100. Values below that become percentages clamped to at least 1: 0.45
            // gives 45 and 0.004 gives 1.
            progerss = mAsy.progress;
            if (mAsy.progress < 0.9f)
            {
                progerss *= 100;
                progerss = Mathf.Clamp(progerss, 1, 100);
            }
            else
            {
                progerss = 100;
            }

            // The displayed value climbs by one per call instead of jumping. The label shows the
            // value from before the increment, so it trails the bar by one.
            if (mProgerss < progerss)
            {
                mLabel.text = mProgerss.ToString() + "%";
                mProgerss++;
                SetProgerss(mProgerss);
                isCom = false;

            }
            else if (mProgerss >= 100)
            {
                // At 100, the label's first child is shown and isCom is set after a one-frame
                // delay through DTime. Activation happens on a later call where iscomback is true
                // and isCom is already set.
                mLabel.text = 100.ToString() + "%";
                mLabel.transform.GetChild(0).gameObject.SetActive(true);
                DTime.ExecuteAfterSeconds(Time.deltaTime, () =>
                {
                    isCom = true;
                });
                if (iscomback && isCom)
                {
                    mLabel.transform.GetChild(0).gameObject.SetActive(false);
                    mAsy.allowSceneActivation = true;
                }
            }
        }

        public void SetProgerss(int val)
        {
            // The fill comes from the mProgerss field scaled to 0–1, so 37 gives 0.37.
            mProBar.fillAmount = this.mProgerss * 0.01f;
        }

        /// <summary>
        /// Becomes true once the one-frame delay after reaching 100 has elapsed.
        /// </summary>
        public bool getComPlete()
        {
            return isCom;
        }
    }

}
