/*
 * Builds shop lists for the player. The card shop returns goodsList, which is filled from outside,
 * while other shop types are built from the info_shop table, and getExpShop collects type 5 rows
 * whose item has SmallType 2. Each built entry is wrapped in a RolerShopSingle with zero
 * purchases.
 */
using System.Collections.Generic;
using UnityEngine;
using QUAVIRA;

public class RolerShop {
    private List<RolerShopSingle> goodsList = new List<RolerShopSingle>(); //商店可以购买的列表

    public List<RolerShopSingle> GoodsList {
        get { return goodsList; }
        set { goodsList = value; }
    }

    private List<RolerShopSingle> boxList = new List<RolerShopSingle>(); //限量商品列表

    public List<RolerShopSingle> BoxList {
        get { return boxList; }
        set { boxList = value; }
    }

    private int showLastTime;

    public int ShowLastTime {
        get { return showLastTime; }
        set { showLastTime = value; }
    }

    private int newShowLastTime;

    public int NewShowLastTime {
        get { return newShowLastTime; }
        set { newShowLastTime = value; }
    }


    private long lastTime;

    public long LastTime {
        get { return lastTime; }
        set { lastTime = value; }
    }

    public List<RolerShopSingle> getRoleInfoShop(cocShopType shopType) {
        Log.error(MonoHelper.PrintLog + (shopType == cocShopType.cocShopType_card));
        // The card shop returns the stored list itself, not a copy, so a caller that edits it
        // changes this shop's state.
        if (shopType == cocShopType.cocShopType_card) {
            //如果是卡牌商店,则服务器发送卡牌商店数据
            return goodsList;
        }
        List<RolerShopSingle> rShop = new List<RolerShopSingle>();
        foreach (info_shop i in GameData.getInstance.getTableAllData(TABLE_NAME.info_shop).Values) {
            if (i.ShopType == (int) shopType) {
                // Rows of type 3 are always added. A requested type other than 2 or 3 yields an
                // empty list even when rows match.
                if (i.ShopType == 3) {
                    //判断内战积分是否够格
                    RolerShopSingle rss = new RolerShopSingle(i.Id, 0, i);
                    rShop.Add(rss);
                } else if (i.ShopType == 2) {
                    // A type 2 row is added when the player's MatchScore lies in some rank's
                    // Exp..ExpMax range and that rank's ArenaID equals the row's MacthLevel. For
                    // example, a score of 1200 in a rank spanning 1000 to 1499 with ArenaID 3 adds
                    // the rows with MacthLevel 3. Above 10000, any rank whose range misses the
                    // score lets MacthLevel 8 rows through. The break keeps a row from being added
                    // twice.
                    foreach (info_rank ir in GameData.getInstance.getTableAllData(TABLE_NAME.info_rank).Values) {
                        if (GameVariable.Roler.Data.MatchScore >= ir.Exp &&
                            GameVariable.Roler.Data.MatchScore <= ir.ExpMax) {
                            if (i.MacthLevel == ir.ArenaID) {
                                RolerShopSingle rss = new RolerShopSingle(i.Id, 0, i);
                                rShop.Add(rss);
                                break;
                            }
                        } else if (GameVariable.Roler.Data.MatchScore > 10000 && i.MacthLevel == 8) {
                            RolerShopSingle rss = new RolerShopSingle(i.Id, 0, i);
                            rShop.Add(rss);
                            break;
                        }
                    }
                }
            }
        }

        return rShop;
    }

    private Dictionary<int, IReadSql> all;

    public List<RolerShopSingle> getExpShop() {
        List<RolerShopSingle> expShop = new List<RolerShopSingle>();
        all = GameData.getInstance.getTableAllData(TABLE_NAME.info_shop);
        foreach (info_shop i in all.Values) {
            // The item table is looked up once per type 5 row, and the shop table is kept in all.
            if (i.ShopType == 5 &&
                GameData.getInstance.getTableByID<info_item>(TABLE_NAME.info_item, i.GoodsID).SmallType == 2) {
                RolerShopSingle rss = new RolerShopSingle(i.Id, 0, i);
                expShop.Add(rss);
            }
        }

        return expShop;
    }
}
