/*
 * A static toolbox for game screens and client state. It chooses an equipment place for an item
 * and sends the equip request, turns the role's stall string into stall entries and floating booth
 * markers, and keeps one selected GameObject per list so the old highlight is cleared when a new
 * one is picked. It sends server requests through GameAuxiliary.sendDataWait; each callback
 * returns data.isSuccess() and may first refresh a view found with FindObjectOfType. It also
 * parses and builds text in which entries are split by '|' and numbers within an entry by '#', for
 * stall goods, pickup settings and item attributes. State is shared through CQGameVariable and
 * through static fields here: the selection records, boothDic, and lelfRigheCount, which
 * alternates between two places of the same kind.
 */
using System;
using System.Collections.Generic;
using System.Text;
using GameToolsPack;
using MyPlatformLogic;
using UnityEngine;
using UnityEngine.UI;
using WW;
using WW.menu;
using ZM;
using Object = UnityEngine.Object;

///  <summary>
/// 仙境传奇的一些设置方法
/// </summary>
public class CQGameSet
{
    /// <summary>
    /// Each selection record holds the GameObject last passed to its init method, so the next call
    /// can switch off that object's highlight; each is null until its first call.
    /// </summary>
    private static GameObject infoMailChoose;
    private static GameObject infoForge;
    private static GameObject infoPrivateHead;
    private static GameObject infoAddPlayer;
    /// <summary>
    /// The public selection records follow the same rule as the private ones above, but code
    /// outside this class can also read or reset them.
    /// </summary>
    public static GameObject itSingHouseItem;
    public static GameObject itSingStallShop;
    public static GameObject itSingNpcShopItem;
    public static GameObject itSingWithShopItem;

    /// <summary>
    /// 穿装备方法
    /// </summary>
    /// <param name="myItem"></param>
    static public void sendAddEquip(CQPackData myItem,int id)
    {
        // The item's DataID must have a row in the stditems table, because StdMode is read without
        // a null check.
        cq_info_stditems myStd = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);
        int equipId = 0;
        List<int> idList = new List<int>();

        // getPlacePosList returns every place Id whose StdMode1 equals the item's StdMode, and
        // never returns null; the empty list made on the line above is simply replaced.
        idList = getPlacePosList(myStd.StdMode);

        Log.log("当前装备为list" + idList.Count);
        // With exactly one matching place, that place is used. With no match or more than two,
        // none of the branches runs and equipId stays 0.
        if (idList != null && idList.Count == 1)
        {
            equipId = idList[0];
        }
        else if (idList.Count == 2)
        {
            // Two places of one kind: when both are empty the second place is filled and the
            // counter is set to 0, so a later equip with both full replaces the first place.
            if (isHavaEquip(idList[0]) == false && isHavaEquip(idList[1]) == false)
            {
                equipId = idList[1];
                lelfRigheCount = 0;
            }
            else if (isHavaEquip(idList[0]) == true && isHavaEquip(idList[1]) == false)
            {
                // First place full, second empty: the second is filled, and the counter again
                // points at the first for the next equip when both are full.
                equipId = idList[1];
                lelfRigheCount = 0;
            }
            else if (isHavaEquip(idList[0]) == true && isHavaEquip(idList[1]) == true)
            {
                // Both full: the place at index lelfRigheCount is replaced, then the counter
                // flips. For example, with the counter at 1, idList[1] is replaced and the counter
                // becomes 0, so the next equip with both full replaces idList[0].
                equipId = idList[lelfRigheCount];
                if (lelfRigheCount == 0)
                {
                    lelfRigheCount = 1;
                }
                else if (lelfRigheCount == 1)
                {
                    lelfRigheCount = 0;
                }
            }
            else if (isHavaEquip(idList[0]) == false && isHavaEquip(idList[1]) == true)
            {
                // Only the second place is full: the first is filled and the counter is set to 1,
                // so the next equip with both full replaces the second place.
                equipId = idList[0];
                lelfRigheCount = 1;
            }
        }
        // The item's Place and the local equip record are written before the request goes out;
        // addEquipBreak does not change them whatever the server answers.
        myItem.Place = equipId;
        UtilJsonData.setCqEquips(myItem.Place, myItem);
        JsonCommand js = new JsonCommand("role.addEquip");
        js.appendParam("place", equipId);
        js.appendParam("itemId", id);
        // The item id sent to the server is also kept in CQGameVariable.dressId for other code to
        // read.
        CQGameVariable.dressId = id;
        // The request is sent with addEquipBreak as its reply callback.
        GameAuxiliary.sendDataWait(js, addEquipBreak);

    }


    /// <summary>
    /// 发送完穿装备的反馈
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool addEquipBreak(ReceiveData data)
    {
        // Only reports whether the reply succeeded; it does no refresh and changes no state.
        if (data.isSuccess())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 刷新独缩的背包显示
    /// </summary>
    public static void refreshIndependBackPack()
    {
        // FindObjectOfType without the include-inactive flag finds only an active instance, so
        // nothing is refreshed while the backpack view is closed.
        independCommonBackPack equip = Object.FindObjectOfType<independCommonBackPack>();
        if (equip != null)
        {
            Log.log("刷新背包显示");
            equip.commadBraek();
        }
    }

    /// <summary>
    /// 刷新穿装备界面
    /// </summary>
    public static void refreshEquipGame()
    {
        // Like the backpack refresh, this only acts while an equipGameCon is active in the scene.
        equipGameCon equip = Object.FindObjectOfType<equipGameCon>();
        if (equip != null)
        {
            equip.setItemData();
        }
        
    }

    /// <summary>
    /// 刷新官衔的方法
    /// </summary>
    public static void refreshGovernmentName()
    {
    }

    /// <summary>
    /// 判断是否有官衔
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static governmentData isGovernment(int id)
    {
        // Linear search by Id: returns the first matching government entry, or null when none
        // matches or the list is empty.
        for (int i = 0; i < CQGameVariable.governmentDataList.Count; i++)
        {
            if (id == CQGameVariable.governmentDataList[i].Id)
            {
                return CQGameVariable.governmentDataList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 保存摊位
    /// </summary>
    static public void preserveBooth()
    {
        // The role's stall as the server keeps it (role login, bag reply) is listed afresh.
        CQGameVariable.stallBoothDataList.Clear();
        // The list is filled with keyed Add calls in createBtoothData, so the Clear above keeps
        // the previous entries from being kept or added twice.
        createBtoothData(CQGameVariable._cqRoleBase.id);
    }


    /// <summary>
    /// 创建摊位
    /// </summary>
    /// <param name="id"></param>
    static public void createBooth(int id)
    {
        // A role with an open stall carries a booth over its head named after the stall; a click on
        // the booth opens that role's stall shop. A closed stall hides the booth.
        CQ_Base_Role itRole = CQGameVariable.getRole(id);
        // Roles not present in the scene get no booth.
        if (itRole == null)
        {
            return;
        }
        // The own role reads myRoleStallData. Any other id must be a key of playerDic, because the
        // indexer is used without a check.
        roleStallData itStallData = CQGameVariable._cqRoleBase.id == id ? CQGameVariable._cqRoleBase.myRoleStallData : CQGameVariable.playerDic[id].otherRoleStallData;
        // A booth is built only when the stall is open and there is no cached booth for this role.
        // A destroyed booth compares equal to null in Unity, so it is built again.
        if (itStallData.Stall && (!boothDic.ContainsKey(id) || boothDic[id] == null))
        {
            // The booth is parented to the role so it moves with it, and it sits 2.5 units above
            // the role's origin.
            GameObject booth = GameAuxiliary.getPrefab("Global/ui/stall/booth");
            booth.transform.SetParent(itRole.transform);
            booth.transform.localPosition = new Vector3(0f, 2.5f, 0f);
            // The click handler captures the stall data object from the call that built the booth.
            // Later calls reuse the booth and add no handler, so a click passes that captured
            // object to the shop.
            booth.GetComponent<Button>().onClick.AddListener(delegate ()
            {
                // Passing true lets FindObjectOfType also find an inactive shop panel, which is
                // then activated before init fills it.
                stallShopCon shop = Object.FindObjectOfType(typeof(stallShopCon), true) as stallShopCon;
                if (shop != null)
                {
                    shop.gameObject.SetActive(true);
                    shop.init(itStallData);
                }
            });
            // The booth is cached by role id so later calls update it instead of building another.
            boothDic[id] = booth;
        }
        // This runs on each call, including the first, so calling again after the stall data
        // changes updates both the booth's visibility and its title.
        if (boothDic.ContainsKey(id) && boothDic[id] != null)
        {
            boothDic[id].SetActive(itStallData.Stall);
            boothDic[id].GetComponentInChildren<Text>().text = itStallData.Name + "的摆摊";
        }
    }

    /// <summary>
    /// Maps each role id to its booth GameObject; entries are added or overwritten here but never
    /// removed.
    /// </summary>
    private static Dictionary<int, GameObject> boothDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// Only the own role's id does anything; any other id leaves stallBoothDataList unchanged.
    /// </summary>
    static public void createBtoothData(int id)
    {
        string[] allPro;
        int[] mePro;
        if (CQGameVariable._cqRoleBase.id == id)
        {
            if (CQGameVariable._cqRoleBase.myRoleStallData.Stall == true)
            {
                // An open stall with an empty StallStr leaves the list as it is.
                if (CQGameVariable._cqRoleBase.myRoleStallData.StallStr != "")
                {
                    // Each '|' entry is "id#currencyType#currencyNum". For example,
                    // "501#4#100|502#2#30" yields two entries: item 501 priced at 100 of currency
                    // type 4, and item 502 priced at 30 of type 2. Every entry needs at least
                    // three numbers, or the indexing below throws.
                    allPro = UtilTools.splitStrs(CQGameVariable._cqRoleBase.myRoleStallData.StallStr, '|', StringSplitOptions.RemoveEmptyEntries);
                    for (int i = 0; i < allPro.Length; i++)
                    {
                        mePro = UtilTools.splitInts(allPro[i], '#', StringSplitOptions.RemoveEmptyEntries);
                        stallBoothData myBooth = new stallBoothData();
                        myBooth.Id = mePro[0];
                        myBooth.CurrencyType = mePro[1];
                        myBooth.CurrencyNum = mePro[2];
                        // The stall entry links to the bag item with the same id through getProp.
                        myBooth.StallPackData = UtilJsonData.getProp(myBooth.Id);
                        CQGameVariable.stallBoothDataList.Add(myBooth.Id, myBooth);
                    }
                }
            }
            else if (CQGameVariable._cqRoleBase.myRoleStallData.Stall == false)
            {
                // A closed stall empties the list of stall goods.
                CQGameVariable.stallBoothDataList.Clear();
            }
        }
    }


    /// <summary>
    /// 设置上马的图片
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string setJobImage(int type)
    {
        // The codes come in pairs (1–2, 3–4, 5–6), the same pairs setJobTypeText labels as the
        // male and female form of one class. Any other value falls back to the first sprite name.
        if (type == 1 || 2 == type)
        {
            return "smallTitle_48";
        }
        else if (type == 3 || 4 == type)
        {
            return "smallTitle_49";
        }
        else if (type == 5 || 6 == type)
        {
            return "smallTitle_50";
        }
        else
        {
            return "smallTitle_48";
        }
    }

    /// <summary>
    /// 设置ssr物品时候穿戴
    /// </summary>
    /// <param name="profession"></param>
    /// <param name="job"></param>
    /// <returns></returns>
    static public bool setJobChuandai(string profession, int job)
    {

        // profession lists allowed job codes separated by '|'. For example, "1|3|5" with job 3
        // returns true and with job 2 returns false. An empty profession string means no
        // restriction and returns true.
        int[] pro = UtilTools.splitInts(profession, '|', StringSplitOptions.RemoveEmptyEntries);
        if (profession != "")
        {
            for (int i = 0; i < pro.Length; i++)
            {
                if (job == pro[i])
                {
                    return true;
                }
            }

        }
        else
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 設置職業文本
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string setJobTypeText(string type)
    {
        // Only the strings "1" to "6" get a class label; any other value, null included, gets the
        // unrestricted label.
        if (type == "1")
        {
            return "男战士";
        }
        else if (type == "2")
        {
            return "女战士";
        }
        else if (type == "3")
        {
            return "男法师";
        }
        else if (type == "4")
        {
            return "女法师";
        }
        else if (type == "5")
        {
            return "男道士";
        }
        else if (type == "6")
        {
            return "女道士";
        }
        return "无限制";
    }



    /// <summary>
    /// 设置请求刑部的话
    /// </summary>
    /// <param name="id"></param>
    static public void setRequestDeal(int id)
    {
        // Passes a fixed result of 1 for the given player id to sendAcceptTrade.
        sendAcceptTrade(id, 1);
    }

    static public void sendAcceptTrade(int otherId, int result)
    {
        // Sends the other player's id and the result code, and waits for the reply in
        // sendAcceptTradeBreak.
        JsonCommand js = new JsonCommand("role.acceptTrade");
        js.appendParam("otherId", otherId);
        js.appendParam("result", result);
        GameAuxiliary.sendDataWait(js, sendAcceptTradeBreak);
    }

    static public bool sendAcceptTradeBreak(ReceiveData data)
    {
        // On success the trade view is opened through the main interface, if one is active. The
        // success flag is returned either way.
        if (data.isSuccess())
        {
            Log.log("打开交易界面");
            mainInterface main = Object.FindObjectOfType<mainInterface>();
            if (main != null)
            {
                main.dealView();
            }
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 点击物品是否装备
    /// </summary>
    /// <param name="itemId"></param>
    /// <returns></returns>
    static public bool isEquip(int itemId)
    {
        // The three branches together return true for exactly the ids 100 through 111, and false
        // for every other id.
        if (itemId == 100 || itemId == 101 || itemId == 102 || itemId == 103 || itemId == 104)
        {
            return true;
        }
        else if (itemId == 105 || itemId == 106 || itemId == 107 || itemId == 108 || itemId == 111)
        {
            return true;
        }
        else if (itemId == 109 || itemId == 110)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 是否此装备
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    static public bool isEquipOnWear(int id)
    {
        // Matches the worn item's instance Id, not its DataID, so only that exact item counts as
        // worn.
        foreach (CQPackData player in CQGameVariable.CqEquipsList.Values)
        {
            if (player.Id == id)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 设置邮件点击板记录
    /// </summary>
    /// <param name="it"></param>
    static public void initMailItem(GameObject it)
    {
        // Turns off the highlight of the previously chosen mail item unless it is the same object
        // being chosen again. A destroyed previous object compares equal to null in Unity and is
        // skipped.
        if (infoMailChoose != null)
        {
            if (infoMailChoose != it)
            {
                mailItemCon info = infoMailChoose.GetComponent<mailItemCon>();
                info.isShowChooseBack(false);
            }

        }
        infoMailChoose = it;
    }

    /// <summary>
    /// 初始化熔炉的选画面
    /// </summary>
    /// <param name="it"></param>
    static public void initForgeItem(GameObject it)
    {
        // Same selection rule as initMailItem, applied to forging items through forgingItemCon.
        if (infoForge != null)
        {
            if (infoForge != it)
            {
                forgingItemCon info = infoForge.GetComponent<forgingItemCon>();
                info.setChooseBackIsShow(false);
            }
        }
        infoForge = it;
    }

    /// <summary>
    /// 设置选择头像的背景
    /// </summary>
    /// <param name="it"></param>
    static public void initPrivateHead(GameObject it)
    {
        // Same selection rule, applied to head choices through headChooseCon.
        if (infoPrivateHead != null)
        {
            if (infoPrivateHead != it)
            {
                headChooseCon info = infoPrivateHead.GetComponent<headChooseCon>();
                info.setChooseImage(false);
            }
        }
        infoPrivateHead = it;
    }

    /// <summary>
    /// 设置查找玩家背景的记录
    /// </summary>
    /// <param name="it"></param>
    static public void initAddPayer(GameObject it)
    {
        // Same selection rule, applied to player search results through addPlayerItemCon.
        if (infoAddPlayer != null)
        {
            if (infoAddPlayer != it)
            {
                addPlayerItemCon info = infoAddPlayer.GetComponent<addPlayerItemCon>();
                info.setShooseIcon(false);
            }
        }
        infoAddPlayer = it;
    }


    /// <summary>
    /// 发起获取全部物品的请求
    /// </summary>
    static public void sendGetAllItem()
    {
        // Requests the whole bag; the reply is handled by getAllItemhiBack.
        JsonCommand js = new JsonCommand("role.getAllItem");
        Log.log("1111111111111111");
        GameAuxiliary.sendDataWait(js, getAllItemhiBack);
    }

    /// <summary>
    /// 获取全部物品的反馈
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    static public bool getAllItemhiBack(ReceiveData data)
    {
        // On success the stall goods are rebuilt first, then any active stall-setting and backpack
        // views are refreshed; the success flag is returned in both cases.
        if (data.isSuccess() == true)
        {
            Log.log("发送获取背包的数据");
            CQGameSet.preserveBooth();
            stallSettingCon setting = Object.FindObjectOfType<
            stallSettingCon>();
            if (setting != null)
            {
                setting.setShopItem();
            }
            commonBackPackCon back = Object.FindObjectOfType<commonBackPackCon>();
            if (back != null)
            {
                back.settleBack();
            }
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 发起請求獲取穿装备的回应
    /// </summary>
    static public void sendGetAllEquip()
    {
        // The reply callback only reports success and changes no local state.
        JsonCommand js = new JsonCommand("role.getAllEquip");
        GameAuxiliary.sendDataWait(js, getAllItemhi);
    }

    /// <summary>
    /// 发起請求獲取穿装备的回应
    /// </summary>
    static public bool getAllItemhi(ReceiveData data)
    {
        return data.isSuccess();
    }

    /// <summary>
    /// 发送请求签到的方法
    /// </summary>
    public static void sendGetSignIn()
    {
        // Requests sign-in data; sendGetSignInBreak decides whether to show the sign-in view.
        JsonCommand js = new JsonCommand("acti.getSignIn");
        GameAuxiliary.sendDataWait(js, sendGetSignInBreak);
    }

    /// <summary>
    /// 发送请求签到的反馈方法
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public static bool sendGetSignInBreak(ReceiveData data)
    {
        if (data.isSuccess() == true)
        {
            // The sign-in view opens only while mySignInData.CurrentSignIn is false. After that,
            // an active signInAwardCon builds its items.
            if (CQGameVariable.mySignInData.CurrentSignIn == false)
            {
                mainInterface main = Object.FindObjectOfType<mainInterface>();
                if (main != null)
                {
                    main.openSignInView();
                }
                signInAwardCon signIn = Object.FindObjectOfType<signInAwardCon>();
                if (signIn != null)
                {
                    signIn.crateSignInItem();
                }
            }
        }

        return data.isSuccess();
    }

    /// <summary>
    /// 设置查看龙心奖励选项
    /// </summary>
    /// <param name="it"></param>
    static public void initSingHouseItem(GameObject it)
    {
        // Same selection rule as initMailItem; here the previous object's houseGridItemCon gets
        // choseQi, which takes no argument.
        if (itSingHouseItem != null)
        {
            if (itSingHouseItem != it)
            {
                houseGridItemCon qi = itSingHouseItem.GetComponent<houseGridItemCon>();
                qi.choseQi();
            }

        }
        itSingHouseItem = it;
    }

    /// <summary>
    /// 设置自己摊位商店的单个背景选中
    /// </summary>
    /// <param name="it"></param>
    static public void initSingStallShop(GameObject it)
    {
        // Same selection rule, applied to items in the role's own stall shop through
        // stallShopItemCon.
        if (itSingStallShop != null)
        {
            if (itSingStallShop != it)
            {
                stallShopItemCon stallShop = itSingStallShop.GetComponent<stallShopItemCon>();
                stallShop.setChooseBool(false);
            }
        }
        itSingStallShop = it;
    }

    /// <summary>
    /// npc商店选择单个贴图
    /// </summary>
    /// <param name="it"></param>
    static public void initSingNpcShopItem(GameObject it)
    {
        // Same selection rule, applied to NPC shop icons through npcShopIconCon.
        if (itSingNpcShopItem != null)
        {
            if (itSingNpcShopItem != it)
            {
                npcShopIconCon npcShop = itSingNpcShopItem.GetComponent<npcShopIconCon>();
                npcShop.setChooseBool(false);
            }
        }
        itSingNpcShopItem = it;
    }

    /// <summary>
    /// 世界邀稿红包信息
    /// </summary>
    /// <param name="it"></param>
    static public void initSingWithShopItem(GameObject it)
    {
        // Same selection rule, applied to entries shown by withShowItemCon.
        if (itSingWithShopItem != null)
        {
            if (itSingWithShopItem != it)
            {
                withShowItemCon withShow = itSingWithShopItem.GetComponent<withShowItemCon>();
                withShow.setChooseBool(false);
            }
        }
        itSingWithShopItem = it;
    }


    /// <summary>
    /// 设置装备属性
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string setAttTypeName(int type)
    { if (((attTypeEnum)type).ToString() == "") { return ""; } else { return ((attTypeEnum)type).ToString(); }
    }

    /// <summary>
    /// 设置装备类型
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string setStdEnumStr(int type)
    {
        // Casting an int to an enum and calling ToString gives the member name, or the number's
        // digits when no member has that value.
        if (((stdModeEnumStr)type).ToString() == null) { return ""; } else { return ((stdModeEnumStr)type).ToString(); }
    }

    /// <summary>
    /// 设置装备显示名
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    static public string setEquipQuality(int type)
    {
        // Same conversion as setStdEnumStr, for equipQuality values.
        if (((equipQuality)type).ToString() == null) { return ""; } else { return ((equipQuality)type).ToString(); }
    }

    /// <summary>
    /// 设置背包忽略的物品位置装备
    /// </summary>
    /// <param name="std"></param>
    /// <returns></returns>
    static public int getPlacePos(int std)
    {
        // Returns the Id of the first place row whose StdMode1 matches, in the order the table
        // dictionary enumerates; returns 0 when none matches.
        Dictionary<int, IReadSql> itePlace = GameData.getInstance.getTableAllData<cq_info_stditemplace>(TABLE_NAME.cq_info_stditemplace);
        foreach (cq_info_stditemplace v in itePlace.Values)
        {
            if (std == v.StdMode1)
            {
                return v.Id;
            }
        }
        return 0;

    }

    /// <summary>
    /// 设置背包忽略的物品位置装备
    /// </summary>
    /// <param name="std"></param>
    /// <returns></returns>
    static public List<int> getPlacePosList(int std)
    {
        List<int> list = new List<int>();
        if (list != null)
        {
            list.Clear();
        }

        // Unlike getPlacePos, this collects every matching place. sendAddEquip uses the match
        // count to choose between one place and two.
        Dictionary<int, IReadSql> itePlace = GameData.getInstance.getTableAllData<cq_info_stditemplace>(TABLE_NAME.cq_info_stditemplace);
        foreach (cq_info_stditemplace v in itePlace.Values)
        {
            if (std == v.StdMode1)
            {
                list.Add(v.Id);
            }
        }
        return list;
    }

    /// <summary>
    /// 判断是该位置有装备
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    static public bool isHavaEquip(int id)
    {
        // True when any worn item reports this place; an empty equip list gives false.
        foreach (CQPackData v in CQGameVariable.CqEquipsList.Values)
        {
            if (id == v.Place)
            {
                return true;
            }
        }
        return false;
    }


    /// <summary>
    /// 判断装备评分时候比该位置装备要高
    /// </summary>
    /// <param name="id"></param>
    /// <param name="place"></param>
    /// <returns></returns>
    static public bool isEquipScore(int id, int place)
    {
        // Here CqEquipsList is looked up by place. A free place returns true. Otherwise true only
        // when the new item's EquipScore is at least the worn one's, so equal scores count. For
        // example, a worn score of 50 against a new 50 returns true, and against 49 returns false.
        // A missing table row on either side returns false.
        if (CQGameVariable.CqEquipsList != null)
        {
            if (CQGameVariable.CqEquipsList.ContainsKey(place))
            {
                cq_info_stditems itEquip = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, CQGameVariable.CqEquipsList[place].DataID);
                cq_info_stditems it_std = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, id);
                if (itEquip != null && it_std != null)
                {
                    if (it_std.EquipScore >= itEquip.EquipScore)
                    {
                        return true;
                    }
                }
            }
            else { return true; }
        }
        return false;
    }

    /// <summary>
    /// 设置强化的位置表格
    /// </summary>
    /// <param name="myStd"></param>
    /// <returns></returns>
    static public cq_info_strengthenprop setStrengthenProp(cq_info_stditems myStd)
    {
        // Returns the first strengthen row whose EquipPosition equals the item's StdMode, or null;
        // every row scanned is logged.
        Log.log("装备类型" + myStd.StdMode);
        Dictionary<int, IReadSql> itePlace = GameData.getInstance.getTableAllData<cq_info_strengthenprop>(TABLE_NAME.cq_info_strengthenprop);
        foreach (cq_info_strengthenprop v in itePlace.Values)
        {
            Log.log("装备位" + v.EquipPosition);
            if (v.EquipPosition == myStd.StdMode)
            {
                return v;
            }
        }
        return null;
    }

    /// <summary>
    /// 设置拾取物品的物品键
    /// </summary>
    /// <param name="list"></param>
    /// <returns></returns>
    static public string setPickUpStr(List<int[]> list)
    {

        // The inverse of setPickStrList. For example, {1,0,1} and {2,1,0} become "1#0#1|2#1#0",
        // and an empty list gives "".
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < list.Count; i++)
        {
            for (int a = 0; a < list[i].Length; a++)
            {
                sb.Append(list[i][a].ToString());
                if (a < list[i].Length - 1)
                {
                    sb.Append("#");
                }
            }
            if (i < list.Count - 1)
            {
                sb.Append("|");
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// 解析拾取物品数据
    /// </summary>
    /// <param name="equipstr"></param>
    static public void setPickStrList(string equipstr)
    {
        // The pickup list is cleared and then refilled. It must already exist, because Add is
        // called on it below.
        if (CQGameVariable.equipst != null)
        {
            CQGameVariable.equipst.Clear();
        }
        // RemoveEmptyEntries drops empty pieces, so "a||b" yields two entries, not three.
        string[] allPro = UtilTools.splitStrs(equipstr, '|', StringSplitOptions.RemoveEmptyEntries);
        for (int i = 0; i < allPro.Length; i++)
        {
            int[] mePro = UtilTools.splitInts(allPro[i], '#', StringSplitOptions.RemoveEmptyEntries);
            CQGameVariable.equipst.Add(mePro);
        }
    }

    /// <summary>
    /// 发送选择的属性装备
    /// </summary>
    static public void setSendPcikStr()
    {
        // The current setting string is parsed before the request is sent; the reply handler
        // parses again after success.
        setPickStrList(CQGameVariable.equipstr);
        JsonCommand js = new JsonCommand("item.getPickup");
        Log.log("发送请求自动拾取数据");
        GameAuxiliary.sendDataWait(js, setSendPcikStrBreak);
    }

    /// <summary>
    /// 发送选择的属性装备反馈
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    static public bool setSendPcikStrBreak(ReceiveData data)
    {
        if (data.isSuccess() == true)
        {
            // An empty setting string is replaced by the Values text of system_setting row 33
            // before parsing; when that row is absent, it stays empty.
            if (CQGameVariable.equipstr == "")
            {
                WW.system_setting set = WW.GameData.getInstance.getTableByID
                    <WW.system_setting>(WW.TABLE_NAME.system_setting, 33);
                if (set != null)
                {
                    CQGameVariable.equipstr = set.Values;
                }
            }
            CQGameSet.setPickStrList(CQGameVariable.equipstr);
        }
        return data.isSuccess();
    }

    //判断该项是否自动拾取了
    static public bool isPickup(int id)
    {
        cq_info_stditems it_std = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, id);
        if (it_std != null)
        {
            // This log line already reads equipst[Quality][2], so whenever the item has a table
            // row, equipst must hold an entry at that quality index with at least three numbers.
            Log.log("CQGameVariable.equipst[it_std.Quality + 6][2]" + CQGameVariable.equipst[it_std.Quality][2]);
            // With 60 or more bag entries, the bag-full tip is shown and false is returned before
            // any setting is checked.
            if (CQGameVariable.PropDatas.Count < 60)
            {
                // equipst[0][2] acts as the overall switch and equipst[Quality][2] as the flag for
                // that quality. For example, with rows {0,0,1},{1,0,1},{2,0,0}: a quality 1 item
                // returns true, and a quality 2 item shows the tip and returns false. A flag other
                // than 0 or 1 falls through to the final true.
                if (CQGameVariable.equipst[0][2] == 1)
                {
                    if (CQGameVariable.equipst[0] != null)
                    {
                        if (CQGameVariable.equipst[it_std.Quality][2] == 1)
                        {
                            return true;
                        }
                        else if (CQGameVariable.equipst[it_std.Quality][2] == 0)
                        {
                            UGUIUtilTips.showTips("该装备品质不符合拾取", true);
                            return false;
                        }
                    }
                    else { WW.UGUIUtilTips.showTips("该装备品质不符合拾取", true); return false; }

                }
                else { WW.UGUIUtilTips.showTips("该装备品质不符合拾取", true); return false; }
            }
            else { WW.UGUIUtilTips.showTips("您的背包已满", true); return false;}

        }
        // Items without a table row are reported as picked up.
        return true;
    }

    /// <summary>
    /// 解析背包物品上的属性
    /// </summary>
    static public int attributeUpNum(int id, string pro)
    {
        // pro holds "attributeId#value" pairs separated by '|'. For example, with "3#20|5#7", id 5
        // returns 7. An id not present, or an empty string, returns 0. Each pair needs two
        // numbers, or the indexing throws.
        if (pro != "")
        {
            string[] allStr = UtilTools.splitStrs(pro, '|', StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < allStr.Length; i++)
            {
                int[] meStr = UtilTools.splitInts(allStr[i], '#', StringSplitOptions.RemoveEmptyEntries);
                if (id == meStr[0])
                {
                    return meStr[1];
                }
            }
        }
        return 0;
    }

    /// <summary>
    /// 是否一键收取
    /// </summary>
    static public bool isFastGetMial()
    {
        // True when any mail has a non-empty Items string; an empty mailbox gives false.
        if (CQGameVariable.MailDatas.Values != null)
        {
            foreach (mailItemData mial in CQGameVariable.MailDatas.Values)
            {
                if (mial.Items != "")
                {
                    return true;
                }
            }
        }
        return false;
    }


    /// <summary>
    /// 是否一键删除邮件
    /// </summary>
    /// <returns></returns>
    static public bool isFastDelMail()
    {
        // True when any mail has an empty Items string and IsRead equal to 0.
        if (CQGameVariable.MailDatas.Values != null)
        {
            foreach (mailItemData mial in CQGameVariable.MailDatas.Values)
            {
                if (mial.Items == "" && mial.IsRead == 0)
                {
                    Log.log("  return true");
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 是否有新的邮件
    /// </summary>
    /// <returns></returns>
    static public int isNewMail()
    {
        // Counts the mails whose IsRead equals -1; returns 0 for an empty mailbox.
        int num = 0;
        foreach (mailItemData mial in CQGameVariable.MailDatas.Values)
        {
            if (mial.IsRead == -1)
            {
                num++;
            }
        }
        return num;
    }

    /// <summary>
    /// 设置反馈point的玩家
    /// </summary>
    static public int setNeedPlayer()
    {
        // Returns 0 when no other player is within range.
        int id = 0;
        List<GameObject> playlist = new List<GameObject>();
        if (playlist != null)
        {
            playlist.Clear();
        }
        if (CQGameVariable.playerDic.Count > 0)
        {
            foreach (OtherPlayer my in CQGameVariable.playerDic.Values)
            {
                // Only players strictly closer than 20 units to the own player become candidates.
                if (Vector3.Distance(CQGameVariable._cqplayer.transform.position, my.transform.position) < 20)
                {
                    playlist.Add(my.gameObject);
                }
            }

        }

        // Keeps the closest candidate seen so far. The GameObject name must parse as an int, or
        // int.Parse throws.
        int nearest = 0;
        for (int i = 0; i < playlist.Count; i++)
        {
            // Because of the less-or-equal test, ties go to the later candidate. For example,
            // distances 5, 3, 3 pick index 0, then 1, then 2, so the third player's id is
            // returned.
            if (Vector3.Distance(CQGameVariable._cqplayer.transform.position, playlist[i].transform.position) <= Vector3.Distance(CQGameVariable._cqplayer.transform.position, playlist[nearest].transform.position))
            {
                nearest = i;
                id = int.Parse(playlist[i].name);
            }
        }

        return id;
    }

    /// <summary>
    /// 添加系统公告
    /// </summary>
    /// <param name="chatText"></param>
    static public void addSysTemChat(string chatText)
    {
        // The notice is posted as role id 0 on channel 1, under the system name and job 1, with no
        // attachment.
        roleChatRceData data = new roleChatRceData();
        data.Channel = 1;
        data.RoleId = 0;
        data.GuildPosition = 0;
        data.Contend = chatText;
        data.Attach = "";
        data.RoleName = "系统";
        data.Job = 1;
        // Every notice is also kept in noticeChatList, whether or not a chat view is active.
        CQGameVariable.noticeChatList.Add(data);
        mainViewChatCon view = Object.FindObjectOfType<mainViewChatCon>();
        if (view != null)
        {
            view.setSendStr(data);
        }
        // The channel's dialogue list is extended when it exists, and otherwise created with this
        // notice as its first entry.
        if (UtilJsonCommandData.getChatDialogueList(data.Channel) != null)
        {
            UtilJsonCommandData.getChatDialogueList(data.Channel).Add(data);
        }
        else
        {
            List<roleChatRceData> dataList = new List<roleChatRceData>();
            dataList.Add(data);
            UtilJsonCommandData.addChatDialogueList(data.Channel, dataList);
        }
        // The chat screen is updated last, after the notice has been stored.
        chatCon chat = Object.FindObjectOfType<chatCon>();
        if (chat != null)
        {
            chat.setChatData(data);
        }
    }

    /// <summary>
    /// 跑马灯公告
    /// </summary>
    /// <param name="value"></param>
    static public void AddPaoMaDeng(string value)
    {
        // The marquee text is dropped when no main interface is active.
        mainInterface main = Object.FindObjectOfType<mainInterface>();
        if (main != null)
        {
            main.PaoMaDeng(value);
        }
    }

    //设置货币类型贴图
    static public string setGoldIconName(cqCurrency type)
    {
        // point, adamant, prestige and any other value map to an empty sprite name; only diamond,
        // bindingDiamond, gold and silver have icons.
        if (type == cqCurrency.point)
        {
            return "";
        }
        else if (type == cqCurrency.diamond)
        {
            return "cq_6_2";
        }
        else if (type == cqCurrency.bindingDiamond)
        {
            return "cq_6_22";
        }
        else if (type == cqCurrency.gold)
        {
            return "cq_6_3";
        }
        else if (type == cqCurrency.silver)
        {
            return "cq_6_4";
        }
        else if (type == cqCurrency.adamant)
        {
            return "";
        }
        else if (type == cqCurrency.prestige)
        {
            return "";
        }
        else
        {
            return "";
        }
    }

    // 替换价格字符串
    static public string ReplaceValue(string oldStr, string[] func, string replaceStr = "")
    {
        // oldStr is split on '%'. With n pieces, the template needs n-1 values, and it returns
        // null when func has fewer. For example, "cost %0 gold" with replaceStr "" splits into
        // "cost ", "0 gold"; the marker "0" that starts the second piece is removed before the
        // value goes in, so func {"100"} gives "cost 100 gold".
        string[] temp = UtilTools.splitStrs(oldStr, '%', StringSplitOptions.RemoveEmptyEntries);
        string result = "";
        // Empty pieces are dropped by the split, so "%0" alone yields the single piece "0", len 0,
        // and the method returns "0".
        int len = temp.Length - 1;
        if (func.Length < len)
        {
            Log.error("后端数据发送错误");
            return null;
        }
        for (int i = 0; i < len; i++)
        {
            // Removes the index marker that followed the '%' from its own piece only, so the
            // inserted values keep their digits.
            if (temp[i + 1].StartsWith(replaceStr + i))
            {
                // With replaceStr "$", the marker removed from the second piece is "$0", from the
                // third "$1", and so on.
                temp[i + 1] = temp[i + 1].Substring((replaceStr + i).Length);
            }
            result += temp[i] + func[i];
        }
        // The last piece follows the last inserted value; with len 0 it is the whole result.
        result += temp[len];
        return result;
    }

    /// <summary>
    /// 刷新血条
    /// </summary>
    static public void reshHpImage()
    {
        // Each player's bar is refreshed with its own IdSelf and the player type; null entries are
        // skipped.
        foreach (OtherPlayer ork in CQGameVariable.playerDic.Values)
        {
            if (ork != null)
            {
                OtherPlayer me = ork;
                ork._bloodBar.hpTypeImage(me.IdSelf, CQ_RoleType.player);
            }
        }

        // Pets are refreshed the same way, with the pet type.
        foreach (CQ_Base_Role boss in CQGameVariable.petDic.Values)
        {
            if (boss != null)
            {
                CQ_Base_Role me = boss;
                boss._bloodBar.hpTypeImage(me.IdSelf, CQ_RoleType.pet);
            }
        }

    }

    /// <summary>
    /// 判断金钱够不够字体显示
    /// </summary>
    /// <param name="cqCurrencyType"></param>
    /// <param name="num"></param>
    /// <returns></returns>
    static public string ConLabelColor(int cqCurrencyType, int num)
    {
        // Codes 1 to 10 compare the matching currency in CqCurrencyData, 11 compares the role's
        // level, and 12 compares the bag count of item 42, which counts as 0 when absent. The
        // number is shown in Red2 when the amount is short. Otherwise it is White, except codes 2,
        // 11 and 12, which use Green. For example, code 4 with 80 gold and num 100 gives a Red2
        // "100". Unknown codes give White.
        if (cqCurrencyType == 1)
        {
            // CqCurrencyData must hold the currency key, because its indexer is used without a
            // check.
            if (CQGameVariable.CqCurrencyData[cqCurrency.point] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 2)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.diamond] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, num.ToString());
            }
        }
        else if (cqCurrencyType == 3)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.bindingDiamond] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 4)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.gold] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 5)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.silver] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 6)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.adamant] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 7)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.prestige] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 8)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.godPoint] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 9)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.exp] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 10)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.recharge] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
            }
        }
        else if (cqCurrencyType == 11)
        {
            if (CQGameVariable._cqRoleBase.Level < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, num.ToString());
            }
        }
        else if (cqCurrencyType == 12)
        {
            int num1 = 0;
            if (UtilJsonData.getPropEx(42) != null)
            {
                num1 = UtilJsonData.getPropEx(42).Num;
            }
            if (num1 < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, num.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, num.ToString());
            }
        }
        else
        {
            return GameColor.getQualityColorsUGUIStringLable(colorType.White, num.ToString());
        }
    }

    /// <summary>
    /// 判断金钱够不够，用指定文本显示颜色
    /// </summary>
    /// <param name="cqCurrencyType"></param>
    /// <param name="num"></param>
    /// <param name="des"></param>
    /// <returns></returns>
    static public string ConLabelColor(int cqCurrencyType, int num, string des)
    {
        // Same checks as the overload above, but des is shown instead of the number. When the
        // amount is enough, codes 1 to 12 all use Green; unknown codes give White.
        if (cqCurrencyType == 1)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.point] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 2)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.diamond] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 3)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.bindingDiamond] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 4)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.gold] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 5)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.silver] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 6)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.adamant] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 7)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.prestige] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 8)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.godPoint] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 9)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.exp] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 10)
        {
            if (CQGameVariable.CqCurrencyData[cqCurrency.recharge] < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 11)
        {
            if (CQGameVariable._cqRoleBase.Level < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else if (cqCurrencyType == 12)
        {
            // As in the other overload, a missing item 42 counts as 0, so any positive num shows
            // Red2.
            int num1 = 0;
            if (UtilJsonData.getPropEx(42) != null)
            {
                num1 = UtilJsonData.getPropEx(42).Num;
            }
            if (num1 < num)
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Red2, des.ToString());
            }
            else
            {
                return GameColor.getQualityColorsUGUIStringLable(colorType.Green, des.ToString());
            }
        }
        else
        {
            return GameColor.getQualityColorsUGUIStringLable(colorType.White, des.ToString());
        }
    }


    /// <summary>
    /// 设置摆摊场地
    /// </summary>
    /// <returns></returns>
    static public bool IsMapMZ()
    {
        // Only map 3 returns true; any other map returns false.
        if (CQGameVariable._cqRoleBase.mapId == 3)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The index of the two-place pair that sendAddEquip replaces next when both places are full;
    /// only sendAddEquip changes it. Its initial 1 means the first such replacement, before any
    /// other two-place equip, hits the second place.
    /// </summary>
    public static int lelfRigheCount = 1;
}
