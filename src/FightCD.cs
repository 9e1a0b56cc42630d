/*
 * Drives one card slot in the fight screen. It shows a cooldown overlay whose fill and countdown
 * label shrink to zero, and an energy-shortage overlay. The card's collider decides whether the
 * card can be clicked. OnEnable, after a short delay, finds the matching collider under a sibling
 * grid and loads the card's table row by parsing the object's name. StartCD shows the overlay and
 * runs the CD coroutine, which keeps the collider off until the fill reaches zero. When
 * isOpenDisplay is set in OnEnable, a mask is shown and every public method does nothing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using WW;
/*战斗界面底下的那几个卡片（卡片的cd时间)*/
public class FightCD : MonoBehaviour {
    UISprite bg;
    UILabel label;
    /* 碰撞判断 !!! */
    public BoxCollider boxCollider;
    public Transform grid;
    public UILabel powerNum;
    public Camera uiCamera;
    public GameObject nengliangBugou;
    int cardInfoId;
    public UISprite maskIcon;
    /// <summary>
    /// Null until OnEnable's delayed callback loads the table row, and Update only toggles the
    /// energy overlay once it is set.
    /// </summary>
    WW.info_card_new card;
    /// <summary>
    /// 是否开启卡片显示
    /// </summary>
    bool isOpenDisplay;
    private void Awake() {
        label = transform.GetComponentInChildren<UILabel>();
        bg = GetComponent<UISprite>();
        // Assumes the energy-shortage overlay is the third child; any value set in the inspector
        // is replaced here.
        nengliangBugou = transform.GetChild(2).gameObject;
        bg.enabled = false;
        label.enabled = false;   //cd时间隐藏
        uiCamera = FindObjectOfType<FightPreLoad>().uiCamera;
    }
    public GameObject energyGame;
    private void OnEnable() {
        // The setup waits five times the current frame time; until then card and boxCollider stay
        // unset.
        DTime.ExecuteAfterSeconds(5 * Time.deltaTime, delegate () {
            grid = transform.parent.parent.GetChild(0);
            // The collider sits under the grid (first child of the grandparent) on a child named
            // like this object, and it is only enabled here once GameVariable.noviceXinShou
            // exceeds 90.
            boxCollider = grid.Find(gameObject.name).GetComponent<BoxCollider>();
            if (GameVariable.noviceXinShou > 90) {
                boxCollider.enabled = true;
            }
            // Convert.ToInt32 throws on a name that is not an integer string, and the rest of this
            // setup is then skipped.
            cardInfoId = Convert.ToInt32(gameObject.name);
            card = GameData.getInstance.getTableByID<WW.info_card_new>(TABLE_NAME.info_card_new, cardInfoId);

            if (GameVariable.storyFight) {
                if (GameData.getInstance.getTableByID<info_story>(TABLE_NAME.info_story, GameVariable.storyCurrentId).Id == 11001 && cardInfoId == 1)   //新手指导避免对英雄上阵卡片的点击
                {
                    isOpenDisplay = true;
                }
            } else {
                isOpenDisplay = false;
            }
            if (isOpenDisplay) {
                boxCollider = grid.Find(gameObject.name).GetComponent<BoxCollider>();
                boxCollider.enabled = false;
                NGUITools.SetActive(maskIcon.gameObject, true);
                NGUITools.SetActive(energyGame, false);
                NGUITools.SetActive(nengliangBugou, false);
                label.text = "";
            } else {
                NGUITools.SetActive(maskIcon.gameObject, false);
                NGUITools.SetActive(energyGame, true);
            }
        });
    }
    private void Update() {
        // The second call sets the final state, so each frame ends with the shortage overlay shown
        // and the collider disabled.
        if (card != null && GameVariable.fightData.FightControlInfo != null) {
            NengLiangBuZu(false);
            NengLiangBuZu(true);
        }
        if (!isOpenDisplay) {
            if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)) {
                //判断是否点击到UI
                RaycastHit hit;
                if (Physics.Raycast(uiCamera.ScreenPointToRay(Input.mousePosition), out hit)) {
                    if (hit.collider.name == "nengliangbugou") {
                        BuZuNengLiang();
                    }
                }
            }
        }
    }
    public void initPower(int power) {
        if (!isOpenDisplay) {
            powerNum.text = power.ToString();
        }
    }
    public void NengLiangBuZu(bool s) {
        if (!isOpenDisplay) {
            nengliangBugou.SetActive(s);
            boxCollider.enabled = !s;
        }
    }
    public void StartCD(float time, int i) {
        if (!isOpenDisplay) {
            // Waits seven frame times, longer than OnEnable's five; the Unity null check on
            // boxCollider still covers a collider that is not yet assigned.
            DTime.ExecuteAfterSeconds(7 * Time.deltaTime, delegate () {
                bg.enabled = true;
                if (boxCollider) {
                    boxCollider.enabled = false;   //false:不响应被点击
                }
                label.enabled = true;
                Log.log(time + MonoHelper.PrintLog);
                // Negative times are clamped to 0; CD then ends on the first frame and
                // re-enables the collider.
                if (time <= 0) {
                    time = 0;
                }
                StartCoroutine(CD(time));
            });
        }
    }
    public void StartCD(float time) {
        if (!isOpenDisplay) {
            bg.enabled = true;
            // This overload has no delay or null check, so boxCollider must already be set by
            // OnEnable's delayed callback.
            boxCollider.enabled = false;   //false:不响应被点击
            label.enabled = true;
            if (time <= 0) {
                time = 0;
            }
            StartCoroutine(CD(time));
        }
    }
    IEnumerator CD(float time) {
        if (!isOpenDisplay) {
            if (time > 60) {
                time = 60;
            }
            float timer = 0;
            timer = time;
            while (true) {
                // Fill drops by deltaTime / time per frame from 1; with time = 5 it loses 0.2 per
                // second and empties after about 5 seconds.
                bg.fillAmount -= Time.deltaTime * (1 / time);
                timer -= Time.deltaTime;
                if (timer < 1 && timer > 0) {
                    label.text = timer.ToString("f1");
                } else if (timer > 1) {
                    label.text = timer.ToString("f0");
                }
                // The end is judged by the fill, not the timer; resetting the fill to 1 lets the
                // next run start full.
                if (bg.fillAmount <= 0) {
                    //!!!!!! 隐藏膜
                    bg.enabled = false;
                    label.enabled = false;
                    if (boxCollider) {
                        boxCollider.enabled = true;
                    }
                    bg.fillAmount = 1;
                    timer = 0;
                    yield break;
                } else {
                    // Forcing the collider off every frame undoes any enabling by other code until
                    // the fill runs out.
                    if (boxCollider) {
                        boxCollider.enabled = false;
                    }
                }
                yield return null;
            }
        }
        yield return null;
    }
    /// <summary>
    /// 能量不足提醒
    /// </summary>
    public void BuZuNengLiang() {
        if (!isOpenDisplay) {
            Log.log("能量不足");
            UtilTips.showTips(GameTranslation.getTranslationStr(900090));
        }
    }
}
