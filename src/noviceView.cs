/*
 * Drives the beginner-guide overlay: a prompt panel (store_2) with text from DBNovice rows,
 * several guide arrows, and a pointing hand that slides along a fixed path again and again. The
 * scripted intro runs as a chain of DTime delays: strengthInstructions leads to pearlInstructions,
 * then to enemyInstructions, which calls initIdOpen and passes the fixed board path to
 * padnovice.setPearlList. initIdOpen picks a portrait, text and hand path for the current
 * checkpoint and step, and fingerMove starts a repeating InvokeManager timer. closeAllPead and
 * OnDisable remove that timer through its stored handle. The static _instance lets padnovice reach
 * this view.
 */
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;
using System;

///<summary>
///
///新手引导 界面
///
///</summary>
public class noviceView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so the most recently awakened instance is the one padnovice and this class's
    /// own delayed callbacks talk to.
    /// </summary>
    public static noviceView _instance;
    public GameObject haedview1;
    public Image headviewImage;
    public GameObject enemyAttackView;
    public Button enemyAttackButton;

    public GameObject trickViewGame;
    public GameObject xsydshouGame;
    /// <summary>
    /// Selects the hand path goUpdate plays; values 3 to 6 each have a path and any other value
    /// makes each tick do nothing.
    /// </summary>
    public int moveType;
    /// <summary>
    /// Handle returned by InvokeManager.addTimeCount in fingerMove; closeAllPead and OnDisable pass
    /// it back to stop the repeating hand animation.
    /// </summary>
    private int checkIndex;

    public GameObject store_2;
    public Button storeOkButton;
    public Text store_2Text;
    /// <summary>
    /// True while the enemy-attack prompt is waiting; both the button and the 2-second timer check
    /// and clear it, so the follow-up step runs once.
    /// </summary>
    private bool enemyAttackViewBool;

    public GameObject strengthArrow;
    public GameObject pearArrow;
    public GameObject enemyArrow;
    /// <summary>
    /// Repeat period of the hand animation in seconds; a cycle uses moveTime plus 0.1 s, so the
    /// hand stays hidden for the remaining 0.6 s of each period.
    /// </summary>
    private float totalTime = 2.5f;
    private float moveTime = 1.8f;

    private void Awake()
    {
        _instance = this;
        enemyAttackButton.onClick.AddListener(enemyAttackButtonInit);

        // Both calls here touch store_2, enemyAttackView, xsydshouGame and haedview1, so those
        // references must be assigned in the scene for Awake to complete; storeOkButton is the
        // only one checked for null.
        enemyAttackViewShow(false);
        closeAllPead();
        if (null != storeOkButton)
        {
            storeOkButton.onClick.AddListener(storeOkButtonInit);
        }
    }

    /// <summary>
    /// 确认按钮
    /// </summary>
    public void storeOkButtonInit()
    {
        // Hides the panel only; the hand timer keeps running until closeAllPead removes it.
        if (null != store_2)
        {
            store_2.SetActive(false);
        }
    }

    public void initIdOpen(int padnoviceCountNum)
    {
        // Recentres the panel first because enemyInstructions and enemyAttackInstructions move it
        // down to y -925 before calling here.
        store_2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0);

        // The checkpoint and the step number passed in pick the portrait, DBNovice text row and
        // hand path; for example the second checkpoint with 2 shows BTM_3, row 18 and path 5.
        // Unmatched combinations change only the panel position.
        if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_1)
        {
            if (padnoviceCountNum == 3)
            {
                haedview1.SetActive(true);
                headviewImage.sprite = WW.UtilPic.setUGUISprite("UI/novice/BTM_1");
                store_2.SetActive(true);
                store_2Text.text = DBNovice.Get(6).instru;
                this.fingerMove(3);
            }
        }
        else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_2)
        {
            if (padnoviceCountNum == 1)
            {
                haedview1.SetActive(true);
                headviewImage.sprite = WW.UtilPic.setUGUISprite("UI/novice/BTM_2");
                store_2.SetActive(true);
                store_2Text.text = DBNovice.Get(8).instru;
                this.fingerMove(4);
            }
            else if (padnoviceCountNum == 2)
            {
                haedview1.SetActive(true);
                headviewImage.sprite = WW.UtilPic.setUGUISprite("UI/novice/BTM_3");
                store_2.SetActive(true);
                store_2Text.text = DBNovice.Get(18).instru;
                this.fingerMove(5);
            }
        }
        else if (PadGameVariable.checkpointId == (int)gameEnum.checkPointId.huiSuSheng_1_3)
        {
            haedview1.SetActive(true);
            headviewImage.sprite = WW.UtilPic.setUGUISprite("UI/novice/BTM_4");
            store_2.SetActive(true);
            store_2Text.text = DBNovice.Get(20).instru;
            this.fingerMove(6);
        }

    }

    /// <summary>
    /// 新手引导
    /// 按键移动动画
    /// </summary>
    /// <param name="type">Type.</param>
    public void fingerMove(int type)
    {
        // Registers goUpdate to repeat every totalTime seconds with no count limit; moveType is
        // read on each tick, so setting it just after registration is enough.
        checkIndex = InvokeManager.addTimeCount(goUpdate, totalTime, InvokeManager.FOREVER);
        moveType = type;
    }

    /// <summary>
    /// Each tick puts the hand at a start point in its own local coordinates and tweens it to a
    /// target given in this view's local space. The target is converted with TransformPoint because
    /// iTween's position key is in world space. After moveTime plus 0.1 s the hand is hidden and
    /// moved back to its start point.
    /// </summary>
    private void goUpdate()
    {
        if (moveType == 3)
        {
            xsydshouGame.SetActive(true);
            xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(-288f, -289f, 0f);
            Vector3 moveFloat = new Vector3(679f, -289f, 0f);
            var gameObjectMoveFloat = gameObject.transform.TransformPoint(moveFloat);
            iTween.MoveTo(xsydshouGame, iTween.Hash("time", moveTime, "position", gameObjectMoveFloat));

            DTime.ExecuteAfterSeconds(moveTime + 0.1f, () =>
            {
                xsydshouGame.SetActive(false);
                xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(-288f, -289f, 0f);
            });
        }
        else if (moveType == 4)
        {
            xsydshouGame.SetActive(true);
            xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(250f, 249f, 0f);
            Vector3 moveFloat = new Vector3(250f, -245f, 0f);
            var gameObjectMoveFloat = gameObject.transform.TransformPoint(moveFloat);
            iTween.MoveTo(xsydshouGame, iTween.Hash("time", moveTime, "position", gameObjectMoveFloat));

            DTime.ExecuteAfterSeconds(moveTime + 0.1f, () =>
            {
                xsydshouGame.SetActive(false);
                xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(250f, 249f, 0f);
            });
        }
        else if (moveType == 5)
        {
            // This path sets the start point before activating the hand; the others activate
            // first, and each sets the start point before the tween begins.
            xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(419f, 238f, 0f);
            xsydshouGame.SetActive(true);
            Vector3 moveFloat = new Vector3(419f, -67f, 0f);
            var gameObjectMoveFloat = gameObject.transform.TransformPoint(moveFloat);
            iTween.MoveTo(xsydshouGame, iTween.Hash("time", moveTime, "position", gameObjectMoveFloat));

            DTime.ExecuteAfterSeconds(moveTime + 0.1f, () =>
            {
                xsydshouGame.SetActive(false);
                xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(419f, 238f, 0f);
            });
        }
        else if (moveType == 6)
        {
            xsydshouGame.SetActive(true);
            xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(565f, 173f, 0f);
            Vector3 moveFloat = new Vector3(307f, 173f, 0f);
            var gameObjectMoveFloat = gameObject.transform.TransformPoint(moveFloat);
            // Two legs of moveTime / 2, 0.9 s each: left along y 173 to x 307, then down to y -59
            // once the 0.9 s delay fires. The hide at 1.9 s comes 0.1 s after the second leg ends.
            iTween.MoveTo(xsydshouGame, iTween.Hash("time", moveTime/2, "position", gameObjectMoveFloat));

            DTime.ExecuteAfterSeconds(moveTime / 2, () =>
            {
                Vector3 moveFloat1 = new Vector3(307f, -59f, 0f);
                var gameObjectMoveFloat1 = gameObject.transform.TransformPoint(moveFloat1);
				iTween.MoveTo(xsydshouGame, iTween.Hash("time", (moveTime / 2), "position", gameObjectMoveFloat1));
            });

            DTime.ExecuteAfterSeconds(moveTime + 0.1f, () =>
            {
                xsydshouGame.SetActive(false);
                xsydshouGame.GetComponent<RectTransform>().localPosition = new Vector3(565f, 173f, 0f);
            });
        }
    }

    public void closeAllPead()
    {
        // Stops the repeating hand before hiding; a DTime hide callback already queued by the last
        // tick can still run afterwards and reset the hand.
        WW.InvokeManager.removeTimeCount(checkIndex);

        store_2.SetActive(false);
        xsydshouGame.SetActive(false);
        haedview1.SetActive(false);
    }

    private void OnDisable()
    {
        // Removing the timer here keeps goUpdate from firing while this view is disabled.
        WW.InvokeManager.removeTimeCount(checkIndex);
    }

    /// <summary>
    /// 开始的提示说明1
    /// </summary>
    public void strengthInstructions()
    {
        // First step of the intro chain: shows text row 3 with the strength arrow for 3 s, then
        // starts pearlInstructions after a 0.5 s gap.
        strengthArrow.SetActive(true);
        store_2.SetActive(true);
        store_2Text.text = DBNovice.Get(3).instru;
        DTime.ExecuteAfterSeconds(3, () =>
        {
            strengthArrow.SetActive(false);
            store_2.SetActive(false);
        });

        DTime.ExecuteAfterSeconds(3.5f, () =>
        {
            pearlInstructions();
        });
    }

    /// <summary>
    /// 开始的提示说明2
    /// </summary>
    public void pearlInstructions()
    {
        pearArrow.SetActive(true);
        store_2.SetActive(true);
        // Recentred because an earlier step may have left the panel at y -925.
        store_2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0);
        store_2Text.text = DBNovice.Get(4).instru;

        // Every 0.5 s from 0.5 s to 3 s the highlight moves to the next kill button in the order
        // 0, 1, 2, 0, 1, 2. At 4 s the last highlight, the arrow and the panel are cleared, and at
        // 4.5 s enemyInstructions follows.
        DTime.ExecuteAfterSeconds(0.5f, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(0, true);
        });
        DTime.ExecuteAfterSeconds(1f, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(0, false);
            gameManagerUI._instance.setkillButtonNovice(1, true);
        });
        DTime.ExecuteAfterSeconds(1.5f, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(1, false);
            gameManagerUI._instance.setkillButtonNovice(2, true);
        });
        DTime.ExecuteAfterSeconds(2, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(2, false);
            gameManagerUI._instance.setkillButtonNovice(0, true);
        });
        DTime.ExecuteAfterSeconds(2.5f, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(0, false);
            gameManagerUI._instance.setkillButtonNovice(1, true);
        });
        DTime.ExecuteAfterSeconds(3, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(1, false);
            gameManagerUI._instance.setkillButtonNovice(2, true);
        });
        DTime.ExecuteAfterSeconds(4, () =>
        {
            gameManagerUI._instance.setkillButtonNovice(2, false);
            pearArrow.SetActive(false);
            store_2.SetActive(false);
        });

        DTime.ExecuteAfterSeconds(4.5f, () =>
        {
            enemyInstructions();
        });
    }

    /// <summary>
    /// 看到敌人说明3
    /// </summary>
    public void enemyInstructions()
    {

        store_2.SetActive(true);
        store_2Text.text = DBNovice.Get(5).instru;
        // Moved down to y -925 for this step; the initIdOpen call 3.5 s later moves it back to the
        // centre.
        store_2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, -925f, 0);
        DTime.ExecuteAfterSeconds(3.5f, () =>
        {
            // After 3.5 s this sets isTheBattle, shows the first checkpoint's step-3 prompt and
            // marks the fixed path for the current checkpoint on the live board.
            PadGameVariable.isTheBattle = true;
            _instance.initIdOpen(3);
            padnovice.setPearlList(padnovice.exchangeData(), GameManager.Instance.Sweets);
        });
    }

    /// <summary>
    /// 敌人预警  说明
    /// </summary>
    public void enemyAttackInstructions()
    {
        // Shows text row 7 and, from 0.2 s to 2 s, the guide marker of each tagged enemy whose
        // heroType is 2. Each callback searches the scene again, so the hide reaches only enemies
        // still present at 2 s.
        store_2.SetActive(true);
        store_2Text.text = DBNovice.Get(7).instru;
        store_2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, -925f, 0);
        DTime.ExecuteAfterSeconds(0.2f, (() =>
        {
            GameObject[] enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
            for (int i = 0; i < enemyUnits.Length; i++)
            {
                if (null != enemyUnits[i] && null != enemyUnits[i].GetComponent<UnitStats>())
                {
                    UnitStats unitStats = enemyUnits[i].GetComponent<UnitStats>();
                    if (null != unitStats && unitStats.heroType == 2)
                    {
                        unitStats.blood.GetComponent<BloodUpdate>().noviceJiandouShow(true);
                    }
                }
            }
        }));

        DTime.ExecuteAfterSeconds(2f, (() =>
        {
            GameObject[] enemyUnits = GameObject.FindGameObjectsWithTag("EnemyUnit");
            for (int i = 0; i < enemyUnits.Length; i++)
            {
                if (null != enemyUnits[i] && null != enemyUnits[i].GetComponent<UnitStats>())
                {
                    UnitStats unitStats = enemyUnits[i].GetComponent<UnitStats>();
                    if (null != unitStats && unitStats.heroType == 2)
                    {
                        unitStats.blood.GetComponent<BloodUpdate>().noviceJiandouShow(false);
                    }
                }
            }
        }));

        DTime.ExecuteAfterSeconds(2.5f, () =>
        {
            // Turning the panel off and on in the same call makes Unity run OnDisable and then
            // OnEnable on its components before initIdOpen(1) fills it.
            store_2.SetActive(false);
            store_2.SetActive(true);
            _instance.initIdOpen(1);
            PadGameVariable.isTheBattle = true;
            padnovice.setPearlList(padnovice.exchangeData(), GameManager.Instance.Sweets);
        });

    }



    public void enemyAttackButtonInit()
    {
        WW.Log.log("===敌人攻击", new object[0]);
        // Acts only while the prompt is pending, so a click after the 2-second timer has finished
        // the step does nothing. This path hides enemyAttackView but leaves store_2 as it is.
        if (enemyAttackViewBool)
        {
            enemyAttackViewBool = false;
            // Moves guide 17 from in progress to done; states 0 and 2 stay as they are.
            padnovice.setCompleteNoviceData(17);
            BattleTurnSystem._instance.startRoundInit_2();
            enemyAttackView.SetActive(false);
        }

    }

    /// <summary>
    /// Awake calls this with false so the view starts hidden. With true it also starts a 2-second
    /// fallback that finishes the step if the button was not pressed.
    /// </summary>
    public void enemyAttackViewShow(bool isShow)
    {
        enemyAttackView.SetActive(isShow);
        store_2.SetActive(isShow);

        if (isShow)
        {
            enemyAttackViewBool = true;
            store_2Text.text = DBNovice.Get(5).instru;
            DTime.ExecuteAfterSeconds(2, (() =>
            {
                if (enemyAttackViewBool)
                {
                    enemyAttackViewBool = false;
                    padnovice.setCompleteNoviceData(17);
                    BattleTurnSystem._instance.startRoundInit_2();
                    enemyAttackView.SetActive(false);
                    store_2.SetActive(false);
                }
            }));
        }

    }

    public void huifuInstructions()
    {
        WW.Log.log("恢复说明", new object[0]);
        store_2.SetActive(true);
        // Text row 19, centred, hidden again after 2.5 s.
        store_2Text.text = DBNovice.Get(19).instru;
        store_2.gameObject.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0);

        DTime.ExecuteAfterSeconds(2.5f, (() =>
        {
            store_2.SetActive(false);
        }));
    }

    public void trickViewInit()
    {
        WW.Log.log("开启必杀技", new object[0]);
        // setTrickViewGame also shows the panel, so only the text needs setting here.
        setTrickViewGame(true);
        store_2Text.text = DBNovice.Get(21).instru;
    }

    public void setTrickViewGame(bool isShow)
    {
        trickViewGame.SetActive(isShow);
        store_2.SetActive(isShow);
    }
}
