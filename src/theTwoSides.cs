/*
 * Fills both sides of the versus screen from GameVariable.fightData each time the object is
 * enabled. When UtilFight.roleOwn is A, Resuta[0] is the blue side and Resutb[0] the red; for any
 * other value the two swap. Each side gets a row of cards from CardStr, the nickname, the guild
 * name or translated text 800058 when the name is empty, and a rank name and icon chosen from
 * info_rank by the Num score. seBlueInfo loads cardall, which setRedInfo then uses without loading
 * it, so blue must be filled first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WW;

public class theTwoSides : MonoBehaviour {
    public UILabel bluePlayerName;
    public UILabel blueGuildName;
    public UILabel blueDanLevel;
    public UISprite blueMacthIcon;
    public UILabel bluelevelNum;

    public UILabel redPlayerName;
    public UILabel redGuildName;
    public UILabel redDanLevel;
    public UISprite redMacthIcon;
    public UILabel redlevelNum;

    /// <summary>
    /// The whole info_rank table, loaded on the first seBlueInfo and kept for later enables.
    /// </summary>
    Dictionary<int, IReadSql> cardall;


    public GameObject redCardItem;
    /// <summary>
    /// Pooled red card objects; setRedCard hides them all and reactivates one per card entry,
    /// adding new ones when the pool runs short.
    /// </summary>
    public List<GameObject> redCardList;

    public GameObject blueCardItem;
    public List<GameObject> blueCardList;

    /// <summary>
    /// Runs on every enable, so showing the panel again refreshes it from the current fightData.
    /// </summary>
    private void OnEnable() {
        init();
    }


    //读取资源， 显示内容
    void init() {
 
        // Only the exact string A picks Resuta as the player's side; B, null or anything else uses
        // Resutb.
        if (UtilFight.roleOwn == "A") {
            seBlueInfo(GameVariable.fightData.Resuta[0]);
            setRedInfo(GameVariable.fightData.Resutb[0]);
        } else {
            seBlueInfo(GameVariable.fightData.Resutb[0]);
            setRedInfo(GameVariable.fightData.Resuta[0]);
        }
    }



    void seBlueInfo(FightRoleInfoResut endList) {
       
            //设置卡牌

        setBlueCard(endList);
            bluePlayerName.text = endList.NickName + "";

            if (endList.GuildName != "") {
                blueGuildName.text = endList.GuildName;
            } else {
                blueGuildName.text = GameTranslation.getTranslationStr(800058);
            }
            if (cardall == null) {
                cardall = GameData.getInstance.getTableAllData(TABLE_NAME.info_rank);
            }
            
            // Three rank cases: Num 0 or below uses info_rank row 1, Num 10000 or above uses row
            // 27, and anything between scans the table.
            if (endList.Num <= 0) {

                info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                blueDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                // The icon sprite name is msg_221_ followed by the row's ArenaID.
                UtilPic.setUISprite("msg_221_" + getR.ArenaID, blueMacthIcon);
            } else if (endList.Num < 10000) {
                // Every row is checked and the loop never breaks, so when ranges overlap the last
                // matching row in the table's order wins. If none matches, the label and icon keep
                // whatever they showed before. Example: Num 1500 picks the row whose Exp..ExpMax
                // range includes 1500.
                foreach (info_rank item in cardall.Values) {
                    if (endList.Num >= item.Exp && endList.Num <= item.ExpMax) {
                        blueDanLevel.text = GameTranslation.getTranslationStr(item.NameID);

                        // 显示 匹配 段位 Icon 
                        UtilPic.setUISprite("msg_221_" + item.ArenaID, blueMacthIcon);

                    }
                }

            } else {
                info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                blueDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                UtilPic.setUISprite("msg_221_" + getR.ArenaID, blueMacthIcon);
            }

        // Set after the sprite, so the rank icon always ends at 100 by 100.
        blueMacthIcon.height = 100;
        blueMacthIcon.width = 100;
    }

    /// <summary>
    /// Fills the red side; unlike seBlueInfo it relies on cardall already being loaded.
    /// </summary>
    void setRedInfo(FightRoleInfoResut endList) {

        setRedCard(endList);
        redPlayerName.text = endList.NickName + "";

        // Guild and rank are set only when roleOwn is A or B; any other value leaves them
        // untouched and sets only the cards, the name and the icon size.
        if (UtilFight.roleOwn == "B") {

            //玩家是b 对面是a
            if (GameVariable.fightData.Resuta[0].Robot) {//a机器人的情况
                // Opponent A is a robot: its guild shows the 800058 text, and its rank is computed
                // from the player's own Resutb[0].Num, not from endList.
                Log.log("a无工会");
                redGuildName.text = GameTranslation.getTranslationStr(800058);
                if (GameVariable.fightData.Resutb[0].Num <= 0) {

                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                } else if (GameVariable.fightData.Resutb[0].Num < 10000) {
                    foreach (info_rank item in cardall.Values) {
                        if (GameVariable.fightData.Resutb[0].Num >= item.Exp && GameVariable.fightData.Resutb[0].Num <= item.ExpMax) {
                            redDanLevel.text = GameTranslation.getTranslationStr(item.NameID);

                            // 显示 匹配 段位 Icon 
                            UtilPic.setUISprite("msg_221_" + item.ArenaID, redMacthIcon);

                        }
                    }

                } else {
                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                }



            } else {

                // Human opponent: guild and rank come from endList, as on the blue side.
                if (endList.GuildName != "") {
                    redGuildName.text = endList.GuildName;
                } else {
                    redGuildName.text = GameTranslation.getTranslationStr(800058);
                }



                if (endList.Num <= 0) {

                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                } else if (endList.Num < 10000) {
                    foreach (info_rank item in cardall.Values) {
                        if (endList.Num >= item.Exp && endList.Num <= item.ExpMax) {
                            redDanLevel.text = GameTranslation.getTranslationStr(item.NameID);

                            // 显示 匹配 段位 Icon 
                            UtilPic.setUISprite("msg_221_" + item.ArenaID, redMacthIcon);

                        }
                    }

                } else {
                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                }
            }



        } else if (UtilFight.roleOwn == "A") {

            //玩家是a  对面是b
            if (GameVariable.fightData.Resutb[0].Robot) {
                // Opponent B is a robot: the guild shows the 800058 text, and the rank is taken
                // from the player's own Resuta[0].Num.
                Log.log( "b无工会");
                redGuildName.text = GameTranslation.getTranslationStr(800058);
                if (GameVariable.fightData.Resuta[0].Num <= 0) {


                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                } else if (GameVariable.fightData.Resuta[0].Num < 10000) {
                    foreach (info_rank item in cardall.Values) {
                        if (GameVariable.fightData.Resuta[0].Num >= item.Exp && GameVariable.fightData.Resuta[0].Num <= item.ExpMax) {
                            redDanLevel.text = GameTranslation.getTranslationStr(item.NameID);

                            // 显示 匹配 段位 Icon 
                            UtilPic.setUISprite("msg_221_" + item.ArenaID, redMacthIcon);

                        }
                    }

                } else {
                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                }



            } else {

                if (endList.GuildName != "") {
                    redGuildName.text = endList.GuildName;
                } else {
                    redGuildName.text = GameTranslation.getTranslationStr(800058);
                }

                if (endList.Num <= 0) {

                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 1);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                } else if (endList.Num < 10000) {
                    foreach (info_rank item in cardall.Values) {
                        if (endList.Num >= item.Exp && endList.Num <= item.ExpMax) {
                            redDanLevel.text = GameTranslation.getTranslationStr(item.NameID);

                            // 显示 匹配 段位 Icon 
                            UtilPic.setUISprite("msg_221_" + item.ArenaID, redMacthIcon);

                        }
                    }

                } else {
                    info_rank getR = GameData.getInstance.getTableByID<info_rank>(TABLE_NAME.info_rank, 27);
                    redDanLevel.text = GameTranslation.getTranslationStr(getR.NameID);
                    UtilPic.setUISprite("msg_221_" + getR.ArenaID, redMacthIcon);
                }
            }


        }

        // Applied in every roleOwn case, even when no icon was set above.
        redMacthIcon.height = 100;
        redMacthIcon.width = 100;



    }

    void setRedCard(FightRoleInfoResut endList)
    {
        // RemoveEmptyEntries drops empty pieces, so 101#2||205#0 or a trailing | still yields two
        // cards; each piece is one card's id#level string.
        string[] cardListStr = UtilTools.splitStrs(endList.CardStr, '|', StringSplitOptions.RemoveEmptyEntries);
        // Every pooled card is hidden first, so cards left over from a longer previous list stay
        // hidden.
        for (int j = 0; j < redCardList.Count; j++) {
            NGUITools.SetActive(redCardList[j].gameObject, false);
        }
        // i always equals j here, so it picks the pooled card at the same index.
        int i = 0;
        for (int j = 0; j < cardListStr.Length; j++) {
            GameObject card = null;
            if (i < redCardList.Count) {
                card = redCardList[i];
            } else {
                card = GameAuxiliary.getPrefab("coc/resuct/resuctCarditem", redCardItem);
                // Red cards are named from 2000 and blue ones from 1000 by index; with an empty
                // pool, the third red card is named 2002.
                card.name = (2000 + j) + "";
                redCardList.Add(card);
            }
            i++;
            NGUITools.SetActive(card.gameObject, true);

            // A card without resuctCarditem is still shown but left unfilled.
            resuctCarditem cs = card.GetComponent<resuctCarditem>();
            if (cs != null) {
                cs.init(cardListStr[j]);
            }
        }
        // repositionNow asks the grid to lay the cards out again after this pass.
        UIGrid grid = redCardItem.GetComponent<UIGrid>();
        if (grid != null) {

            grid.repositionNow = true;
        }
    }

    /// <summary>
    /// Same steps as setRedCard for the blue side, using blueCardList, blueCardItem and names from
    /// 1000.
    /// </summary>
    void setBlueCard(FightRoleInfoResut endList)
    {
        string[] cardListStr = UtilTools.splitStrs(endList.CardStr, '|', StringSplitOptions.RemoveEmptyEntries);
        for (int j = 0; j < blueCardList.Count; j++) {
            NGUITools.SetActive(blueCardList[j].gameObject, false);
        }
        int i = 0;
        for (int j = 0; j < cardListStr.Length; j++) {
            GameObject card = null;
            if (i < blueCardList.Count) {
                card = blueCardList[i];
            } else {
                card = GameAuxiliary.getPrefab("coc/resuct/resuctCarditem", blueCardItem);
                card.name = (1000 + j) + "";
                blueCardList.Add(card);
            }
            i++;
            NGUITools.SetActive(card.gameObject, true);

            resuctCarditem cs = card.GetComponent<resuctCarditem>();
            if (cs != null) {
                cs.init(cardListStr[j]);
            }
        }
        UIGrid grid = blueCardItem.GetComponent<UIGrid>();
        if (grid != null) {

            grid.repositionNow = true;
        }

    }


}
