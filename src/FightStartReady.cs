/*
 * Runs the top-of-fight HUD: the match countdown, the opponent's guild, name and rank badge, the
 * war flag counts, and short pop-up messages. setTime starts a TimeCount and a deadline in server
 * seconds, then fills the opponent fields through InitEnemy. goUpdate is registered with
 * InvokeManager while the object is enabled. It repaints the countdown and switches once to an
 * extra-time countdown when the main one runs out. Update watches the fight's power multiplier and
 * announces the x2 phase once. The static UITanChuZi reaches the HUD through the instance saved in
 * Awake, so an instance must have awoken before any call.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using WW;
using DG.Tweening;

public class FightStartReady : MonoBehaviour {

    public UILabel countdownUIlabel;            //倒计时  
    public UILabel sheyuShijian;
    public UILabel guildName;
    public UILabel playerName;
    public UISprite guildIconName;
    public UILabel jiangBeiNum;
    public UISprite macthIcon;
    public GameObject duoBeinengLiang;
    private Vector3 oldPos;
    /// <summary>
    /// Last awakened instance; the static UITanChuZi uses it for every label, sprite and position
    /// it touches.
    /// </summary>
    private static FightStartReady it;
    /// <summary>
    /// The info_rank rows, loaded on the first judgeJinJiChang call and reused afterwards.
    /// </summary>
    Dictionary<int, IReadSql> cardall;
    public UILabel aWarFlag;
    public UILabel bWarFlag;
    public UILabel tishiLabel;
    public UILabel tishiLabel_2;
    /// <summary>
    /// Set to 1 after the x2 announcement so Update plays it only once per instance.
    /// </summary>
    int sign;
    int checkIndex;
    /// <summary>
    /// Guards the switch to extra time in goUpdate so it happens once.
    /// </summary>
    int sign2;
    /// <summary>
    /// timeCount picks the countdown branch in goUpdate, while timerDaojiShi is the matching
    /// deadline in server seconds that DoJiShi counts down to.
    /// </summary>
    TimeCount timeCount;
    long timerDaojiShi;
    public GameObject bottomGame;

    public UILabel tanChuUiLabel;

    public UISprite tanChuSprite;
    Vector3 initposition;
    /// <summary>
    /// Rest position of the pop-up sprite, captured in OnEnable; each pop-up tweens away from it
    /// and is put back there.
    /// </summary>
    Vector3 endposition;

    private void Awake() {
        it = this;
        sheyuShijian.text = GameTranslation.getTranslationStr(900036);

        // The bottom bar starts hidden on both branches and is shown by InitEnemy half a second
        // after it runs.
        if (GameVariable.noviceXinShou < 90) {
            setBottomGame(false);
        } else {
            setBottomGame(false);
        }
    }
    private void Start() {
    }

    public void InitEnemy(string _guildName, string _playerName, string _guildIcon, string _jiangBeiNum) {
        tishiLabel.text = "";
        tishiLabel_2.text = "";
        //显示者底部游戏
        DTime.ExecuteAfterSeconds(0.5f, delegate () {
            setBottomGame(true);

        });

        // The opponent is the B side when we are A. Robot opponents and opponents with an empty
        // guild name both get the translated fallback text, which is checked again at the end to
        // hide the guild icon.
        if (UtilFight.roleOwn == "A") {
            if (GameVariable.fightData.Resutb[0].Robot) {
                guildName.text = GameTranslation.getTranslationStr(800058);
            } else {
                if (GameVariable.fightData.Resutb[0].GuildName != "") {
                    guildName.text = GameVariable.fightData.Resutb[0].GuildName;
                } else {
                    guildName.text = GameTranslation.getTranslationStr(800058);
                }
            }
        } else {
            if (GameVariable.fightData.Resuta[0].Robot) {
                guildName.text = GameTranslation.getTranslationStr(800058);
            } else {
                if (GameVariable.fightData.Resuta[0].GuildName != "") {
                    guildName.text = GameVariable.fightData.Resuta[0].GuildName;
                } else {
                    guildName.text = GameTranslation.getTranslationStr(800058);
                }
            }
        }
        /*PVE处理方式*/
        if (_playerName.Contains("")) {
            // The shown name is the opponent's NickName from the fight result lists: Resutb when
            // we are A, Resuta otherwise.
            if (UtilFight.roleOwn == "A") {
                /*如果是那个玩家就传玩家的名字，如果是pvp也传过来玩家的名字*/
                playerName.text = GameVariable.fightData.Resutb[0].NickName;
            } else {
                playerName.text = GameVariable.fightData.Resuta[0].NickName;
            }
        } else {
            /*玩家战功竞技场的是怪物的信息无名字*/
            Log.log(MonoHelper.PrintLog + "wsadsad" + _playerName);
            playerName.text = _playerName;
        }

        /*图标为竞技场展示图标*/
        if (GameVariable.noviceXinShou >= 100) {
            judgeJinJiChang();
        } else {
            jiangBeiNum.text = "";
            UtilPic.setUISprite("", macthIcon);
        }

        // Hides the guild icon whenever the shown guild name contains the fallback text, which
        // covers both robots and guildless players.
        if (guildName.text.Contains(GameTranslation.getTranslationStr(800058))) {
            guildIconName.gameObject.SetActive(false);
        }
    }
    private void judgeJinJiChang() {
        jiangBeiNum.text = "";
        if (cardall == null) {
            cardall = GameData.getInstance.getTableAllData(TABLE_NAME.info_rank);
        }
        Log.log("我方是" + UtilFight.roleOwn);
        if (UtilFight.roleOwn == "A") {
            // The opponent's Num picks the rank row: below 0 uses row 1, 10000 or more uses row
            // 27, and anything between is matched against each row's inclusive Exp to ExpMax
            // range.
            if (GameVariable.fightData.B[0].RoleXingZhi) {
                /*判断是不是玩家,如果为true就是玩家,如果为false就是系统*/
                if (GameVariable.fightData.B[0].Num < 0) {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                } else if (GameVariable.fightData.B[0].Num < 10000) {
                    // The scan does not stop at a match, so with overlapping ranges the last
                    // matching row enumerated wins; if no row covers Num, the text stays empty and
                    // the icon keeps its previous sprite. Example: Num 450 with a row of Exp 400
                    // and ExpMax 499 selects that row's name and the sprite msg_221_ followed by
                    // its ArenaID.
                    foreach (info_rank infoRank in cardall.Values) {
                        if (GameVariable.fightData.B[0].Num >= infoRank.Exp && GameVariable.fightData.B[0].Num <= infoRank.ExpMax) {
                            jiangBeiNum.text = GameTranslation.getTranslationStr(infoRank.NameID);
                            UtilPic.setUISprite("msg_221_" + infoRank.ArenaID, macthIcon);
                        }
                    }
                } else {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                }
            } else {
                if (GameVariable.fightData.B[0].Num < 0) {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                } else if (GameVariable.fightData.B[0].Num < 10000) {
                    foreach (info_rank infoRank in cardall.Values) {
                        if (GameVariable.fightData.B[0].Num >= infoRank.Exp && GameVariable.fightData.B[0].Num <= infoRank.ExpMax) {
                            jiangBeiNum.text = GameTranslation.getTranslationStr(infoRank.NameID);
                            UtilPic.setUISprite("msg_221_" + infoRank.ArenaID, macthIcon);
                        }
                    }
                } else {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                }
            }
        } else {
            if (GameVariable.fightData.A[0].RoleXingZhi) {
                /*判断是不是玩家,如果为true就是玩家,如果为false就是系统*/
                if (GameVariable.fightData.A[0].Num < 0) {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                } else if (GameVariable.fightData.A[0].Num < 10000) {
                    foreach (info_rank infoRank in cardall.Values) {
                        if (GameVariable.fightData.A[0].Num >= infoRank.Exp && GameVariable.fightData.A[0].Num <= infoRank.ExpMax) {
                            jiangBeiNum.text = GameTranslation.getTranslationStr(infoRank.NameID);
                            UtilPic.setUISprite("msg_221_" + infoRank.ArenaID, macthIcon);
                        }
                    }
                } else {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                }
            } else {
                if (GameVariable.fightData.A[0].Num < 0) {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                } else if (GameVariable.fightData.A[0].Num < 10000) {
                    foreach (info_rank infoRank in cardall.Values) {
                        if (GameVariable.fightData.A[0].Num >= infoRank.Exp && GameVariable.fightData.A[0].Num <= infoRank.ExpMax) {
                            jiangBeiNum.text = GameTranslation.getTranslationStr(infoRank.NameID);
                            UtilPic.setUISprite("msg_221_" + infoRank.ArenaID, macthIcon);
                        }
                    }
                } else {
                    info_rank info = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    jiangBeiNum.text = GameTranslation.getTranslationStr(info.NameID);
                    UtilPic.setUISprite("msg_221_" + info.ArenaID, macthIcon);
                }
            }

        }

        // The icon is forced to 60 by 60 after any sprite change, whatever the sprite's own size.
        macthIcon.height = 60;
        macthIcon.width = 60;
    }
    private void Update() {
        // The x2 indicator follows the multiplier every frame. The two pop-ups, the second 1.5 s
        // after the first, only appear on the first frame the multiplier equals 2.
        if (GameVariable.fightData.MultiplyRecoveyPower == 2) {
            duoBeinengLiang.SetActive(true);
            duoBeinengLiang.transform.GetChild(0).GetComponent<UILabel>().text = "X2";
            if (sign == 0) {
                sign = 1;
                UITanChuZi(GameTranslation.getTranslationStr(900028));
                DTime.ExecuteAfterSeconds(1.5f, delegate () {
                    UITanChuZi(GameTranslation.getTranslationStr(900027));
                });

            }
        } else {
            duoBeinengLiang.SetActive(false);
        }
    }
    /// <summary>
    /// Called through InvokeManager with the interval 1 set in OnEnable; does nothing until setTime
    /// has created timeCount.
    /// </summary>
    private void goUpdate() {
        if (timeCount != null) {
            // With 0 to 60 seconds left, the text turns red and the remaining time is mirrored
            // into storyDojishi; the value is cast to long before multiplying by 1000, so 42
            // seconds stores 42000.
            if (timeCount.getMath4to5LeftTime <= 60 && timeCount.getMath4to5LeftTime >= 0) {
                countdownUIlabel.text = GameColor.getQualityColorsStringLable(colorType.Red) + DoJiShi();
                GameVariable.storyDojishi = (long)timeCount.getMath4to5LeftTime * 1000;

            } else if (timeCount.getMath4to5LeftTime <= 0) {
                if (GameVariable.fightData.JiaShiTime != 0 && sign2 == 0) {
                    sign2 = 1;
                    Log.error(GameVariable.fightData.JiaShiTime / 1000 + "================");
                    timeCount = new TimeCount((int)(GameVariable.fightData.JiaShiTime / 1000), TIMECOUNT_TYPE.TC_T_REAL);
                    timerDaojiShi = GameVariable.fightData.JiaShiTime / 1000 + GameVariable.getServerCurrentDate();
                    UITanChuZi(GameTranslation.getTranslationStr(900038));
                    sheyuShijian.text = GameColor.getQualityColorsStringLable(colorType.JiaShiSai, GameTranslation.getTranslationStr(900037));
                    // The extra-time tip is skipped once the fight status has reached its end
                    // value.
                    if (UtilFight.fightStatus != fightStatus.fightStatus_end) {
                        jiashisaiTiShi();
                    }
                    DTime.ExecuteAfterSeconds(1.5f, delegate () {
                        UITanChuZi(GameTranslation.getTranslationStr(900028));
                    });

                } else {
                    countdownUIlabel.text = GameColor.getQualityColorsStringLable(colorType.Red) + "1:00";
                }
            } else {
                // Above 60 seconds the countdown is drawn without the red color prefix.
                countdownUIlabel.text = DoJiShi();
            }
        }
    }
    private void OnEnable() {
        // The registration handle is kept so OnDisable removes the same callback.
        checkIndex = InvokeManager.addTimeCount(goUpdate, 1, InvokeManager.FOREVER);


        endposition = tanChuSprite.transform.localPosition;



        // Below 8 for noviceXinShou_2 the whole countdown parent is hidden, though goUpdate still
        // writes its label.
        if (GameVariable.noviceXinShou_2 < 8) {
            countdownUIlabel.transform.parent.gameObject.SetActive(false);
        }

        // Elapsed fight seconds: beginTime is divided by 1000 before being subtracted from the
        // server date, so it is treated as milliseconds.
        GameVariable.beginFight = GameVariable.getServerCurrentDate() - GameVariable.beginTime / 1000;
        // On reconnect past 180 elapsed seconds, the extra-time length is first estimated locally
        // and then requested from the server. For example, 200 seconds elapsed gives (180 - 200 +
        // 60) * 1000 = 40000 until GetRemainTime_BlackCall overwrites it.
        if (GameVariable.isChongLian) {
            if (180 - GameVariable.beginFight <= 0) {
                Log.error(180 - GameVariable.beginFight);
                GameVariable.fightData.JiaShiTime = (180 - GameVariable.beginFight + 60) * 1000;
                GetRemainTime();
            }
            // Flag counts are written one frame later: the a label gets qiziNumA when we are A and
            // qiziNumB otherwise, and the b label takes the other count.
            DTime.ExecuteAfterSeconds(Time.deltaTime, delegate () {
                if (UtilFight.roleOwn == "A") {
                    Log.error(UtilFight.roleOwn + "=============" + MonoHelper.qiziNumA);
                    bWarFlag.text = MonoHelper.qiziNumB.ToString();
                    aWarFlag.text = MonoHelper.qiziNumA.ToString();
                } else {
                    Log.error(UtilFight.roleOwn + "=============" + MonoHelper.qiziNumB);
                    aWarFlag.text = MonoHelper.qiziNumB.ToString();
                    bWarFlag.text = MonoHelper.qiziNumA.ToString();
                }
            });
        }

    }
    public void GetRemainTime() {
        // Asks the server for this fight's remaining time by fight id; the answer lands in
        // GetRemainTime_BlackCall.
        JsonCommand send = new JsonCommand("fight.getRemainTime");
        send.appendParam("fightId", GameVariable.fightData.FightID);//战场id
        GameAuxiliary.sendDataWait(send, GetRemainTime_BlackCall);
    }
    /// <summary>
    /// On success, stores remainTime as the new JiaShiTime, which goUpdate reads once the main
    /// countdown goes below zero. On failure it returns false and leaves JiaShiTime unchanged.
    /// </summary>
    public bool GetRemainTime_BlackCall(ReceiveData data) {
        if (data.isSuccess()) {
            JsonReceiveData receiveData = (JsonReceiveData)data;
            LitJson.JsonData xxxxData = receiveData.Data;
            GameVariable.fightData.JiaShiTime = UtilJson.getLong(xxxxData, "remainTime");
            Log.error(xxxxData);
            return true;
        } else {
            return data.isSuccess();
        }
    }
    private void OnDisable() {
        InvokeManager.removeTimeCount(checkIndex);
    }

    /// <summary>
    /// times is the main countdown in seconds; adding it to the current server time gives the
    /// deadline DoJiShi recomputes the text from on each tick.
    /// </summary>
    public void setTime(int times) {

        Log.log("初始化倒计时");
        timeCount = new TimeCount(times, TIMECOUNT_TYPE.TC_T_REAL);
        timerDaojiShi = times + GameVariable.getServerCurrentDate();
        //设置王的名字；
        if (UtilFight.roleOwn == "A") {
            for (int i = 0; i < GameVariable.fightData.B.Count; i++) {

                FightRoleInfo fri = GameVariable.fightData.B[0];
                InitEnemy(fri.GuildName, fri.PlayerName, fri.GuildIcon, fri.JiangBeiNum);
                Log.error("我方是A,对方的名字为" + fri.PlayerName);
            }
        } else {
            for (int i = 0; i < GameVariable.fightData.A.Count; i++) {
                FightRoleInfo fri = GameVariable.fightData.A[0];
                InitEnemy(fri.GuildName, fri.PlayerName, fri.GuildIcon, fri.JiangBeiNum);
                Log.error("我方是B,对方的名字为" + fri.PlayerName);
            }
        }
        // Below 2 for noviceXinShou the fight is paused right after the HUD is filled.
        if (GameVariable.noviceXinShou < 2) {
            FightPreLoad.Instance.pauseFight();
        }
    }
    public void setBottomGame(bool isShow) {
        if (!isShow) {
            // Hiding moves the bar far away instead of deactivating it, so its objects and scripts
            // stay active.
            bottomGame.gameObject.transform.localPosition = new Vector3(10000, 10000, 10000);
        } else {
            bottomGame.gameObject.transform.localPosition = new Vector3(0, -570, 0);
        }
    }
    public string DoJiShi() {
        // Remaining seconds until the deadline, converted by UtilTime and formatted as minutes and
        // two-digit seconds.
        string datetimeStr = UtilTime.ConvertIntDatetimeBySec_2(timerDaojiShi - GameVariable.getServerCurrentDate()).ToString("m:ss");
        return datetimeStr;
    }
    public static void UITanChuZi(string TanChuZi) {
        // Needs noviceXinShou_2 above 10; otherwise the message is dropped.
        if (GameVariable.noviceXinShou_2 > 10) {
            it.tanChuUiLabel.text = TanChuZi;
            // A new TweenPosition is added on every call. It runs from the rest position to 70
            // units above wherever the sprite is at that moment, so a second call while the first
            // is still moving aims higher.
            TweenPosition doPosition = it.tanChuSprite.gameObject.AddComponent<TweenPosition>();
            doPosition.duration = GameVariable.showTipTime;
            doPosition.from = it.endposition;
            it.tanChuSprite.gameObject.SetActive(true);
            doPosition.to = new Vector3(it.tanChuSprite.transform.localPosition.x, it.tanChuSprite.transform.localPosition.y + 70, it.tanChuSprite.transform.localPosition.z);
            // After showTipDelayTime the sprite is hidden and put back at the rest position for
            // the next pop-up.
            DTime.ExecuteAfterSeconds(GameVariable.showTipDelayTime, delegate () {
                it.tanChuSprite.gameObject.SetActive(false);
                it.tanChuSprite.transform.localPosition = it.endposition;
            });
        }
    }
    /**假时间赛倒计时提示消失**/
    private void jiashisaiTiShi() {

        Log.log("再");
        tishiLabel.text = GameTranslation.getTranslationStr(700076);
        tishiLabel_2.text = GameTranslation.getTranslationStr(700077);
        // After 1.5 s the first tip label slides from (0,0,0) to (0,100,0) in 0.5 s, and its
        // onFinished clears both labels via jiashisaiHui.
        DTime.ExecuteAfterSeconds(1.5f, delegate () {
            TweenPosition doPosition = tishiLabel.gameObject.AddComponent<TweenPosition>();
            doPosition.from = new Vector3(0, 0, 0);
            doPosition.to = new Vector3(0, 100, 0);
            doPosition.duration = 0.5f;
            EventDelegate.Add(doPosition.onFinished, jiashisaiHui);
        });

    }
    /// <summary>
    /// Clears both tip labels at the end of the slide; InitEnemy clears them the same way when the
    /// opponent is set up.
    /// </summary>
    private void jiashisaiHui() {
        tishiLabel.text = "";
        tishiLabel_2.text = "";
    }
}
