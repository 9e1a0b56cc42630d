/*
 * Fills the city info panel. It reads the city's row from the cq_info_city table, using the id in
 * CQGameVariable.myCityInfoData, and shows the attack, apply and reset times. It also shows a cost
 * line coloured by whether gold is above 500, and the reward grids for the master and for members.
 * Button listeners are wired in Awake, while init must be called from outside; init runs again
 * after a successful shabaApply or shabaGoods server reply, so the panel refreshes. The reward
 * builders reuse pooled item objects by index and instantiate more prefabs only when the pool runs
 * short. Membership is decided by comparing myCQGuildData with the city's guild id and its attack
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class shabakInfoCon : MonoBehaviour
{
    public Text openTimeText;//时间
    public Text gotoCost;//往沙城花费

    public Button deliveryButton;//传送到沙城
    public Button receiveButton;//领取奖励
    public Button allayAttackButton;//申请攻城

    public Text goodsResetTimeText;//物品重置时间

    public Text applyTimeText;//申请攻城时间
    //奖励
    public GameObject chengzhuparen;//城主
    public GameObject chengyuanparen;//城员
    /// <summary>
    /// This pool of reward objects under chengzhuparen only ever grows. Entries beyond the current
    /// reward count are left inactive by setJiangli.
    /// </summary>
    public List<GameObject> chengzhuparenList = new List<GameObject>();//城主奖励表
    /// <summary>
    /// Member reward pool under chengyuanparen; it is kept separate from the master pool and sized
    /// independently.
    /// </summary>
    public List<GameObject> chengyuanparenList = new List<GameObject>();//城员奖励表
   /// <summary>
   /// Listeners are added here only, since Awake runs once per component, so init can be called
   /// repeatedly without stacking handlers.
   /// </summary>
   private void Awake()
    {
        if (receiveButton != null)
        {
            receiveButton.onClick.AddListener(receiveButtonInit);
        }
        if (allayAttackButton != null)
        {
            allayAttackButton.onClick.AddListener(allayAttackButtonInit);
        }
        if (deliveryButton != null)
        {
            deliveryButton.onClick.AddListener(deliveryButtonInit);
        }
    }
    public void init()
    {
        WW.cq_info_city itdata = WW.GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id);
        openTimeText.text = "每日" + itdata.AttackBegin + "-" + itdata.AttackEnd;
        openTimeText.color = WW.GameColor.getColor(WW.colorType.Green);

        applyTimeText.text = "申请攻城时间:"+ WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "每日" + itdata.ApplyBegin + "-" + itdata.ApplyEnd);
        goodsResetTimeText.text = "奖励重置时间 :" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, itdata.GoodsResetTime);

        // The test is strictly greater, so exactly 500 gold shows red, matching the > 500 check in
        // deliveryButtonInit.
        if (WW.UtilJsonData.getCqCurrency(cqCurrency.gold) > 500)
        {
            gotoCost.text = "非沙城人员元宝" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, "500");
        }
        else
        {
            gotoCost.text = "非沙城人员元宝" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Red, "500");
        }
        setJiangli();

        // Members of the holding guild, and guilds already on the attack list, see the receive
        // button; everyone else sees the apply button.
        if (isShabkeChenyuan() || isAttackListStr())
        {
            receiveButton.gameObject.SetActive(true);
            allayAttackButton.gameObject.SetActive(false);

        }
        else
        {
            receiveButton.gameObject.SetActive(false);
            allayAttackButton.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 设置奖励
    /// </summary>
    public void setJiangli()
    {
        WW.cq_info_city itcityinfo_1 = WW.GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id);
        int masterId = itcityinfo_1.GoodsMaster;
        int memberId = itcityinfo_1.GoodsMember;
        WW.cq_info_activity_price itjiangLi_1 = WW.GameData.getInstance.getTableByID<WW.cq_info_activity_price>(WW.TABLE_NAME.cq_info_activity_price, masterId);
        WW.cq_info_activity_price itjiangLi_2 = WW.GameData.getInstance.getTableByID<WW.cq_info_activity_price>(WW.TABLE_NAME.cq_info_activity_price, memberId);
        // Hiding every pooled item first means that a shorter reward list than last time leaves no
        // stale items visible.
        for (int i = 0; i < chengzhuparenList.Count; i++)
        {
            chengzhuparenList[i].SetActive(false);
        }
        creatJiangli(itjiangLi_1);

        for (int i = 0; i < chengyuanparenList.Count; i++)
        {
            chengyuanparenList[i].SetActive(false);
        }
        creatJiangliChenyuan(itjiangLi_2);
    }
    public void creatJiangli(WW.cq_info_activity_price itjiangLi_1)
    {
        // num is shared by the Coins loop and the Items loop, so items continue in the same pool
        // after the coins. For example, 2 coin entries and 3 item entries fill slots 0 to 4.
        int num = 0;
        if(itjiangLi_1.Coins!=null&& itjiangLi_1.Coins!="")
        {
            // Coins is a '|'-separated list of 'id#count' pairs with empty segments dropped, so
            // "5#100|7#2" gives two entries.
            string[] _coins= WW.UtilTools.splitStrs(itjiangLi_1.Coins, '|', System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _coins.Length; i++)
            {
                GameObject itemBut = null;
                if (num < chengzhuparenList.Count)
                {
                    itemBut = chengzhuparenList[num];
                }
                else
                {
                    // New prefabs are appended to the pool so later calls reuse them rather than
                    // instantiating again.
                    itemBut = GameAuxiliary.getPrefab("Global/ui/shabak/shabakPropItem");
                    chengzhuparenList.Add(itemBut);
                }
                RectTransform grid = chengzhuparen.GetComponent<RectTransform>();
                itemBut.transform.SetParent(grid);
                // SetParent keeps world position by default, so local scale and position are reset
                // to fit the grid.
                itemBut.transform.localScale = new Vector3(1, 1, 1);
                itemBut.transform.localPosition = new Vector3(0, 0, 0);
                itemBut.SetActive(true);
               // Each segment needs at least two numbers; with fewer, _item[1] throws
               // IndexOutOfRangeException.
               int[] _item= WW.UtilTools.splitInts(_coins[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
                shabakPropItemCon isPit = itemBut.GetComponent<shabakPropItemCon>();
                if (isPit != null)
                {
                    // Both coins and items are shown with type 2, which makes
                    // shabakPropItemCon.init look them up in cq_info_goods_coin.
                    isPit.init(2,_item[0],_item[1]);
                }
                num++;
            }
        }
        if (itjiangLi_1.Items != null && itjiangLi_1.Items != ""){
            string[] _items = WW.UtilTools.splitStrs(itjiangLi_1.Items, '|', System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _items.Length; i++)
            {
                GameObject itemBut = null;
                if (num < chengzhuparenList.Count)
                {
                    itemBut = chengzhuparenList[num];
                }
                else
                {
                    itemBut = GameAuxiliary.getPrefab("Global/ui/shabak/shabakPropItem");
                    chengzhuparenList.Add(itemBut);
                }
                RectTransform grid = chengzhuparen.GetComponent<RectTransform>();
                itemBut.transform.SetParent(grid);
                itemBut.transform.localScale = new Vector3(1, 1, 1);
                itemBut.transform.localPosition = new Vector3(0, 0, 0);
                itemBut.SetActive(true);
                int[] _item = WW.UtilTools.splitInts(_items[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
                shabakPropItemCon isPit = itemBut.GetComponent<shabakPropItemCon>();
                if (isPit != null)
                {
                    isPit.init(2, _item[0], _item[1]);
                }
                num++;
            }
        }
    }
    /// <summary>
    /// Same steps as creatJiangli, but this fills chengyuanparen and its own pool; the numbering in
    /// num starts again at zero here.
    /// </summary>
    public void creatJiangliChenyuan(WW.cq_info_activity_price itjiangLi_1)
    {
        int num = 0;
        if (itjiangLi_1.Coins != null && itjiangLi_1.Coins != "")
        {
            string[] _coins = WW.UtilTools.splitStrs(itjiangLi_1.Coins, '|', System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _coins.Length; i++)
            {
                GameObject itemBut = null;
                if (num < chengyuanparenList.Count)
                {
                    itemBut = chengyuanparenList[num];
                }
                else
                {
                    itemBut = GameAuxiliary.getPrefab("Global/ui/shabak/shabakPropItem");
                    chengyuanparenList.Add(itemBut);
                }
                RectTransform grid = chengyuanparen.GetComponent<RectTransform>();
                itemBut.transform.SetParent(grid);
                itemBut.transform.localScale = new Vector3(1, 1, 1);
                itemBut.transform.localPosition = new Vector3(0, 0, 0);
                itemBut.SetActive(true);
                int[] _item = WW.UtilTools.splitInts(_coins[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
                shabakPropItemCon isPit = itemBut.GetComponent<shabakPropItemCon>();
                if (isPit != null)
                {
                    isPit.init(2, _item[0], _item[1]);
                }
                num++;
            }
        }
        if (itjiangLi_1.Items != null && itjiangLi_1.Items != "")
        {
            string[] _items = WW.UtilTools.splitStrs(itjiangLi_1.Items, '|', System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < _items.Length; i++)
            {
                GameObject itemBut = null;
                if (num < chengyuanparenList.Count)
                {
                    itemBut = chengyuanparenList[num];
                }
                else
                {
                    itemBut = GameAuxiliary.getPrefab("Global/ui/shabak/shabakPropItem");
                    chengyuanparenList.Add(itemBut);
                }
                RectTransform grid = chengyuanparen.GetComponent<RectTransform>();
                itemBut.transform.SetParent(grid);
                itemBut.transform.localScale = new Vector3(1, 1, 1);
                itemBut.transform.localPosition = new Vector3(0, 0, 0);
                itemBut.SetActive(true);
                int[] _item = WW.UtilTools.splitInts(_items[i], '#', System.StringSplitOptions.RemoveEmptyEntries);
                shabakPropItemCon isPit = itemBut.GetComponent<shabakPropItemCon>();
                if (isPit != null)
                {
                    isPit.init(2, _item[0], _item[1]);
                }
                num++;
            }
        }
    }
    //传送到沙城
    public void deliveryButtonInit()
    {
        // Teleporting is refused with a tip when the player's mapId already equals the city map.
        WW.cq_info_city itdata = WW.GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id);
        //itdata.MapId   int的 传送地图   
        if (itdata.MapId != CQGameVariable._cqRoleBase.mapId)
        {
            // Members only need to pass the level check; everyone else must also hold more than
            // 500 gold.
            if (isShabkeChenyuan()) //沙城人员
            {
                if (isLevel(itdata.MapId))
                {
                    BriraTroHelper.instance.teleporMap(itdata.MapId, 0);
                    experienceCon.Instance.setAttackGuild();
                }
            }
            else
            {
                if (WW.UtilJsonData.getCqCurrency(cqCurrency.gold) > 500)
                {
                    if (isLevel(itdata.MapId))
                    {
                        BriraTroHelper.instance.teleporMap(itdata.MapId, 0);
                        experienceCon.Instance.setAttackGuild();
                    }
                }
                else
                {
                    WW.UGUIUtilTips.showTips("元宝不足", true);
                }
            }
        }
        else
        {
            WW.UGUIUtilTips.showTips("当前已在沙城！", true);
        }
    }
    //领取奖励
    public void receiveButtonInit()
    {
        // The receive button is also shown for guilds on the attack list, but only members pass
        // this check and reach the server request.
        if (isShabkeChenyuan())
        {
            sendShabaGoods();
        }
        else
        {
            WW.UGUIUtilTips.showTips("您还不是沙城成员", true);
        }
    }
    //申请攻城
    public void allayAttackButtonInit()
    {
        WW.cq_info_city itdata = WW.GameData.getInstance.getTableByID<WW.cq_info_city>(WW.TABLE_NAME.cq_info_city, CQGameVariable.myCityInfoData.Id);
        // Inside the apply window, this opens the apply view on the scene's shabakCon;
        // sendShabaApply is not called here.
        if (WW.UtilTime.getBoolActi(itdata.ApplyBegin, itdata.ApplyEnd))//申请里边
        {
            shabakCon tem1 = GameObject.FindObjectOfType<shabakCon>();
            if (tem1)
            {
                tem1.setAllayAttackViewBool(true);
            }
            WW.Log.log("申请攻城");
        }
        else
        {
            string Begin = itdata.ApplyBegin;
            string End = itdata.ApplyEnd;
            WW.UGUIUtilTips.showTips("请在每日" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, Begin + "-" + End) + "时间内申请", true);
        }
    }
   /// <summary>
   /// 判断自己为沙城城员
   /// </summary>
    public bool isShabkeChenyuan()
    {
        WW.Log.log("CQGameVariable.myCityInfoData.CityGuild" + CQGameVariable.myCityInfoData.CityGuild);
        // The CityGuild != 0 test prevents a match when the player's guild id and the city's guild
        // id are both 0.
        if (CQGameVariable.myCQGuildData != null && CQGameVariable.myCQGuildData.Id == CQGameVariable.myCityInfoData.CityGuild && CQGameVariable.myCityInfoData.CityGuild != 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 判断已经申请
    /// </summary>
    public bool isAttackListStr()
    {
        // AttackListStr is a '|'-separated list of guild ids, so "12|30" yields {12, 30}. A player
        // without a guild never matches.
        int[] attackArry = WW.UtilTools.splitInts(CQGameVariable.myCityInfoData.AttackListStr, '|', System.StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < attackArry.Length; i++)
        {
            if (CQGameVariable.myCQGuildData != null)
            {
                if (attackArry[i] == CQGameVariable.myCQGuildData.Id)
                {
                    WW.Log.log("是否已申请攻城");
                    return true;
                }
            }
        }
        return false;
    }
    /// <summary>
    /// 传送等级
    /// </summary>
    public bool isLevel(int map)
    {
        // Returns false without any tip when the map has no teleport row.
        cq_info_teleportation itTeleport = WW.GameData.getInstance.getTableByID<cq_info_teleportation>(WW.TABLE_NAME.cq_info_teleportation, map);
        if (itTeleport != null)
        {
            // TeleportationLimit is read as '#'-separated ints: the first must be 1 and the third
            // is the minimum level. For example, "1#0#40" lets level 40 and above through, and
            // fewer than three numbers throws.
            int[] jsonStr = WW.UtilTools.splitInts(itTeleport.TeleportationLimit, '#', System.StringSplitOptions.RemoveEmptyEntries);
            if (jsonStr[0] == 1 && CQGameVariable._cqRoleBase.Level >= jsonStr[2])
            {
                return true;
            }
            else
            {
                // The level tip is also shown when the first value is not 1, even if the player's
                // level is high enough.
                WW.UGUIUtilTips.showTips("沙巴克需要等级" + WW.GameColor.getQualityColorsUGUIStringLable(WW.colorType.Green, jsonStr[2] + "级") + "以上方可进入", true);
                return false;
            }
        }
        return false;
    }
    /// <summary>
    /// 申请攻城
    /// </summary>
    public void sendShabaApply()
    {
        GameAuxiliary.sendDataWait(new WW.JsonCommand("acti.shabaApply"), shabaApply_call);
    }
    public bool shabaApply_call(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // On success, init rebuilds the whole panel from CQGameVariable, so the buttons and
            // rewards reflect whatever state the reply left there.
            init();
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 沙巴物品
    /// </summary>
    public void sendShabaGoods()
    {
        GameAuxiliary.sendDataWait(new WW.JsonCommand("acti.shabaGoods"), shabaGoods_call);
    }
    public bool shabaGoods_call(ReceiveData data)
    {
        if (data.isSuccess())
        {
            // The refresh after claiming goods works the same way as after applying.
            init();
        }
        return data.isSuccess();
    }
}
