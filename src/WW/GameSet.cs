/*
 * Static lookup helpers for the game's UI. Many methods map an integer code or a cocCardShowType
 * to a display string, a translated label or a sprite name through chains of equality tests, and
 * fall back to an empty string or an unfilled array slot when nothing matches. The card counters
 * walk GameVariable.Roler.Cards, so the role and its card dictionary must be loaded before they
 * run. The reward helpers for types 3 to 5 read rows from GameData tables by id. The only shared
 * state is infoPropGob, which initPropGridItemCon swaps.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
namespace WW {
    public class GameSet {
        /// <summary>
        /// The prop grid GameObject most recently passed to initPropGridItemCon. Because it is
        /// static, one selection is shared by every grid for the life of the app domain, and it is
        /// null until the first call.
        /// </summary>
        private static GameObject infoPropGob;
        /// <summary>
        /// 开发环境判断, 针对ipad设备!
        /// </summary>
        public static bool isShowIpad() {
            return false;
        }

        /// <summary>
        /// 获得道具类型的名称
        /// </summary>
        public static string getSetMode(int typeNum) {
            if (typeNum == 10) return "武器";
            if (typeNum == 11) return "衣服";
            if (typeNum == 12) return "头盔";
            if (typeNum == 13) return "手镯";
            if (typeNum == 14) return "项链";
            if (typeNum == 15) return "戒指";
            if (typeNum == 16) return "勋章";
            if (typeNum == 20) return "药品";
            if (typeNum == 21) return "祝福油";
            if (typeNum == 30) return "技能书";
            if (typeNum == 31) return "技能升级书页";
            if (typeNum == 40) return "制作原料";
            if (typeNum == 41) return "强化石";
            if (typeNum == 50) return "兑换材料";

            // Unknown codes give an empty string rather than null, so callers can display the
            // result directly.
            return "";
        }
        /// <summary>
        /// 道具的初始化。
        /// </summary>
        public static void initPropGridItemCon(GameObject it) {
            // The previous item gets choseQi only when it is a different object, so passing the
            // same item twice skips the call. Unity's overloaded != treats a destroyed GameObject
            // as null, so a previous item that has since been destroyed is skipped too. A live
            // previous object must still carry a propGridItemCon, or GetComponent returns null and
            // the call throws.
            if (infoPropGob != null && infoPropGob != it) {
                infoPropGob.GetComponent<propGridItemCon>().choseQi();

            }
            // Stored after the notification, so the next call compares against this item and
            // notifies it.
            infoPropGob = it;
        }
        public static cq_info_roleattribute setRole(int levelCount, int professionType) {
            cq_info_roleattribute backInfo = null;

            return backInfo;
        }
        /// <summary>
        /// 获得卡牌的数量
        /// </summary>
        public static int setTastingCardNum(int tasting) {

            int number = 0;
            foreach (Card ca in GameVariable.Roler.Cards.Values) {
                number++;
            }
            return number;
        }
        /// <summary>
        /// 获得至少等级的卡牌
        /// </summary>
        public static int setCardLevelNum(int level) {
            // Counts cards whose Level is at least level, with the boundary included. Cards at
            // levels 3, 5 and 7 with level 5 give 2, and an empty card dictionary gives 0.
            int number = 0;
            foreach (Card ca in GameVariable.Roler.Cards.Values) {
                if (ca.Level >= level) {
                    number++;
                }
            }
            return number;
        }
        /// <summary>
        /// 获得至少有几张n星级的卡
        /// </summary>
        public static int setCardStarNum(int starLevel) {
            // Same inclusive count on StarLv. Star levels 1, 4 and 4 with starLevel 4 give 2, and
            // starLevel 5 gives 0.
            int number = 0;
            foreach (Card ca in GameVariable.Roler.Cards.Values) {
                if (ca.StarLv >= starLevel) {
                    number++;
                }
            }
            return number;
        }


        public static string[] getCardStar(int typeCpunt, Card myCard) {
            // Always a one-element array. For any code outside 1–9 and 101–109 the slot is never
            // assigned and stays null, so callers get null rather than an empty string.
            string[] str = new string[1];
            if (typeCpunt == 1) {
                str[0] = GameTranslation.getTranslationStr(250024); // 基础力量提升<yes>
            } else if (typeCpunt == 2) {
                str[0] = GameTranslation.getTranslationStr(700083); // 基础体质提升<yes>
            } else if (typeCpunt == 3) {
                str[0] = GameTranslation.getTranslationStr(700082); // 基础智力提升<yes>
            } else if (typeCpunt == 4) {
                str[0] = GameTranslation.getTranslationStr(250026);//基础敏捷提升<yes>
            } else if (typeCpunt == 5) {
                str[0] = GameTranslation.getTranslationStr(250027);// 基础幸运提升<yes>
            } else if (typeCpunt == 6) {
                str[0] = GameTranslation.getTranslationStr(310064);// 范围杀害提升<yes>
            } else if (typeCpunt == 7) {
                str[0] = GameTranslation.getTranslationStr(700084);// 速度 提升<yes>
            } else if (typeCpunt == 8) {
                str[0] = GameTranslation.getTranslationStr(700085);// 出兵速度提升<yes>
            } else if (typeCpunt == 9) {
                str[0] = GameTranslation.getTranslationStr(700086);// 召唤兵种提升<yes>
            } else if (typeCpunt == 101) {
                str[0] = GameTranslation.getTranslationStr(250024);// 基础力量 <no> 
            } else if (typeCpunt == 102) {
                str[0] = GameTranslation.getTranslationStr(700083);// 基础体质<no>
            } else if (typeCpunt == 103) {
                str[0] = GameTranslation.getTranslationStr(700082);// 基础智力<no>
            } else if (typeCpunt == 104) {
                str[0] = GameTranslation.getTranslationStr(250026);//基础敏捷<no> 
            } else if (typeCpunt == 105) {
                str[0] = GameTranslation.getTranslationStr(250027);//幸运
            } else if (typeCpunt == 106) {
                str[0] = GameTranslation.getTranslationStr(310064);// 范围杀害
            } else if (typeCpunt == 107) {
                str[0] = GameTranslation.getTranslationStr(700084);// 速度
            } else if (typeCpunt == 108) {
                str[0] = GameTranslation.getTranslationStr(700085);// 出兵速度
            } else if (typeCpunt == 109) {
                str[0] = GameTranslation.getTranslationStr(700086);// 召唤兵种
            }
            return str;
        }

        /// <summary>
        /// 获得价格的图标
        /// </summary>
        public static string getPriceSprite(int type, int id) {
            // Starts empty so every unmatched case returns "". An id with no sprite name within
            // types 0–2 also logs an error, while an unknown type such as 6 returns "" without
            // logging.
            string pricsStr = "";
            if (type == 0) {
                if (id == 1) {
                    pricsStr = "msg_049_1";
                } else if (id == 2) {
                    pricsStr = "msg_049_2";
                } else if (id == 3) {
                    pricsStr = "msg_049_3";
                } else if (id == 4) {
                    pricsStr = "msg_049_4";
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }
            } else if (type == 1) {
                if (id == 2) {
                    pricsStr = "msg_003_2";
                } else if (id == 3) {
                    pricsStr = "msg_003_3";
                } else if (id == 5) {
                    pricsStr = "msg_003_5";
                } else if (id == 6) {
                    pricsStr = "msg_232";
                } else if (id == 9) {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }
            } else if (type == 2) {
                if (id == 1) {
                    pricsStr = "msg_097_2";
                } else if (id == 2) {
                    pricsStr = "msg_097_1";
                } else if (id == 3) {
                    pricsStr = "msg_096_2";
                } else if (id == 4) {
                    pricsStr = "msg_096_1";
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }

            } else if (type == 3) {
                // Types 3, 4 and 5 read the picture field of the info_card_new, info_item or
                // info_rune row with this id. The + "" turns that value into a string, whatever
                // its declared type, and no range check is made on id here.
                pricsStr = GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, id).PicBig() + "";
            } else if (type == 4) {
                pricsStr = GameData.getInstance.getTableByID<info_item>(TABLE_NAME.info_item, id).ItemPic + "";
            } else if (type == 5) {
                pricsStr = GameData.getInstance.getTableByID<info_rune>(TABLE_NAME.info_rune, id).Pic + "";
            }
            return pricsStr;
        }

        /// <summary>
        /// 获得奖励的名字
        /// </summary>
        public static string GetPriceName(int type, int id) {
            // Uses the same type and id scheme as getPriceSprite but returns display names. Here
            // an unknown type is logged as well as an unknown id, and both paths still return the
            // empty string.
            string pricsStr = "";

            if (type == 0) {
                if (id == 1) {
                    pricsStr = "白色卡牌";
                } else if (id == 2) {
                    pricsStr = "蓝色卡牌";
                } else if (id == 3) {
                    pricsStr = "紫色卡牌";
                } else if (id == 4) {
                    pricsStr = "橙色卡牌";
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }
            } else if (type == 1) {
                if (id == 2) {
                    pricsStr = "钻石";
                } else if (id == 3) {
                    pricsStr = "金币";
                } else if (id == 5) {
                    pricsStr = "主角经验";
                } else if (id == 6) {
                    pricsStr = "神兵碎片";
                } else if (id == 9) {
                    pricsStr = "卡牌经验";
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }
            } else if (type == 2) {
                if (id == 1) {
                    pricsStr = "白银宝箱";
                } else if (id == 2) {
                    pricsStr = "黄金宝箱";
                } else if (id == 3) {
                    pricsStr = "神奇宝箱";
                } else if (id == 4) {
                    pricsStr = "超级宝箱";
                } else {
                    Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
                }
            } else if (type == 3) {
                // Card names go through GameTranslation with the row's NameID, whereas item and
                // rune names below are returned as stored in their tables, without translation.
                pricsStr = GameTranslation.getTranslationStr(GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, id).NameID);
            } else if (type == 4) {
                pricsStr = GameData.getInstance.getTableByID<info_item>(TABLE_NAME.info_item, id).ItemName;
            } else if (type == 5) {
                pricsStr = GameData.getInstance.getTableByID<info_rune>(TABLE_NAME.info_rune, id).Name;
            } else {
                Debug.LogError("数据类型存在问题 奖励类型:" + type + " id" + id);
            }
            return pricsStr;
        }

        /// <summary>
        /// 4 个显示的值 取玩家的值的名称
        /// isUp 是否显示数据还是取玩家的
        /// </summary>
        public static string[] getCardShowTypeExplain(cocCardShowType infoType, Card itCard, bool isUp) {
            // The slots are label, value text and icon sprite name. Every listed type sets the
            // label and icon. Only health and attack compute a value from card stats,
            // FanWeiShaoHai and Mubiao put translated text in the value slot, and the rest leave
            // it null. An enum value not listed leaves all three slots null.
            string[] str = new string[3];
            if (infoType == cocCardShowType.cocCardShowType_ShengMing) {
                str[0] = GameTranslation.getTranslationStr(310053); // 生命
                if (isUp) {
                    // The gain is next level's Hp minus current Hp. With Hp 120 at the card's
                    // level and 135 at the next, the value text becomes "120  + " followed by 15
                    // passed through GameColor with colorType.Green. itCard and its Data must be
                    // non-null, and getAttData is called with Level + 1 whenever isUp is true.
                    int hpAdd = itCard.Data.getAttData(itCard.Level + 1).Hp - itCard.Data.getAttData(itCard.Level).Hp;
                    str[1] = itCard.Data.getAttData(itCard.Level).Hp.ToString() + "  + " + GameColor.getQualityColorsStringLable(colorType.Green, hpAdd.ToString());
                    str[2] = "msg_040_1";
                } else {
                    str[1] = itCard.Data.getAttData(itCard.Level).Hp.ToString();
                    str[2] = "msg_040_1";
                }
            } else if (infoType == cocCardShowType.cocCardShowType_Hurt) {
                str[0] = GameTranslation.getTranslationStr(310054); // 攻击
                if (isUp) {
                    // Attack follows the health pattern: the current value, plus the next-level
                    // difference when isUp is set.
                    int attackAdd = itCard.Data.getAttData(itCard.Level + 1).Attack - itCard.Data.getAttData(itCard.Level).Attack;
                    str[1] = itCard.Data.getAttData(itCard.Level).Attack.ToString() + "  + " + GameColor.getQualityColorsStringLable(colorType.Green, attackAdd.ToString());
                    str[2] = "msg_040_18";
                } else {
                    str[1] = itCard.Data.getAttData(itCard.Level).Attack.ToString();
                    str[2] = "msg_040_18";
                }
            } else if (infoType == cocCardShowType.cocCardShowType_Hurt_Second) {
                str[0] = GameTranslation.getTranslationStr(310055); // 伤害加成
                if (isUp) {
                    str[2] = "msg_040_2";
                } else {
                    str[2] = "msg_040_2";
                }
            } else if (infoType == cocCardShowType.cocCardShowTypee_ShuLing) {
                str[0] = GameTranslation.getTranslationStr(310060); // 兵种类型
                str[2] = "msg_040_8";
            } else if (infoType == cocCardShowType.cocCardShowType_ChuBingShuDu) {
                str[0] = GameTranslation.getTranslationStr(310061); // 冷却速度
                str[2] = "msg_040_15";
            } else if (infoType == cocCardShowType.cocCardShowType_ZhaoHuanBingZhong) {
                str[0] = GameTranslation.getTranslationStr(310062); // 召唤兵种
                str[2] = "msg_040_10";
            } else if (infoType == cocCardShowType.cocCardShowType_FanWeiShaoHai) {
                str[0] = GameTranslation.getTranslationStr(310064); // 范围杀害
                str[1] = GameTranslation.getTranslationStr(100338); // 伤害类型
                str[2] = "msg_040_3";
            } else if (infoType == cocCardShowType.cocCardShowType_GongSu) {
                str[0] = GameTranslation.getTranslationStr(310057); // 攻速
                str[2] = "msg_040_4";
            } else if (infoType == cocCardShowType.cocCardShowType_YiDongSuDu) {
                str[0] = GameTranslation.getTranslationStr(310058); // 移动速度
                str[2] = "msg_040_6";
            } else if (infoType == cocCardShowType.cocCardShowType_FanWei) {
                str[0] = GameTranslation.getTranslationStr(100025); // 范围
                str[2] = "msg_040_17";
            } else if (infoType == cocCardShowType.cocCardShowType_CheXu) {
                str[0] = GameTranslation.getTranslationStr(310065); // 撤许时间
                str[2] = "msg_040_16";
            } else if (infoType == cocCardShowType.cocCardShowType_Mubiao) {
                str[0] = GameTranslation.getTranslationStr(310066); // 目标
                str[1] = GameTranslation.getTranslationStr(700073); // 攻击类型
                str[1] = GameTranslation.getTranslationStr(100007); // 影响范围
                str[2] = "msg_040_5";
            } else if (infoType == cocCardShowType.cocCardShowType_LenQue) {
                str[0] = GameTranslation.getTranslationStr(310059); // 冷却
                str[2] = "msg_040_19";
            }
            return str;
        }

        /// <summary>
        /// 判断卡牌是否可以培养
        /// </summary>
        public static int cardCanLevel(int cardQuality) {
            if (cardQuality == 1) return 13;
            if (cardQuality == 2) return 12;
            if (cardQuality == 3) return 10;
            if (cardQuality == 4) return 8;
            return 0;
        }

        public static int whetherHaveCard(int[] a) {
            int number = 0;

            return a.Length - number;
        }

        /// <summary>
        /// 背景色
        /// </summary>
        public static string setPlayerItemBack(int i) {
            // Alternates two backgrounds by row parity: 0, 2 and 4 get ls_048_4, while 1 and 3 get
            // ls_048_3. In C# -1 % 2 is -1, not 0, so negative odd indexes still take the odd
            // sprite.
            if (i % 2 == 0) {
                return "ls_048_4";
            }
            return "ls_048_3";
        }

        /// <summary>
        /// 排行榜
        /// </summary>
        public static string setRankingTypeIcon(int ranType) {

            // 0 and 1 get their own icons, and every other value, negatives included, falls
            // through to the third icon.
            if (ranType == 0) {
                return "msg_079_1";
            } else if (ranType == 1) {
                return "msg_079_2";
            } else {
                return "msg_079_3";
            }
        }

        /// <summary>
        /// 排行榜
        /// </summary>
        public static string setTrankingIcon(int i) {
            // Only indexes 0, 1 and 2 have an icon. Any other index returns "", so rows from the
            // fourth on show none.
            if (i == 0) {
                return "msg_078_1";
            } else if (i == 1) {
                return "msg_078_2";
            } else if (i == 2) {
                return "msg_078_3";
            }
            return "";
        }


    }
}
