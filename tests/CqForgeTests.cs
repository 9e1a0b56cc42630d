using System.Text.Json.Nodes;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: the strengthen, bless, refine, crit, luck, forge, recycle and ring-exchange screens
/// of the map scene after account and role login, through the client's own classes and the server stand-in
/// (replies in stubs/GameServer/replies/cq.json, rows in src/Resources/db/cqforge.sql). The NPCs of map 1
/// open their panels under CreatNPCMap1's panel; the other screens are roots of the map scene, and the
/// buttons the editor wired are driven with "send".
/// </summary>
public class CqForgeTests
{
    const string Panel = "CreatNPCMap1/mapNpcPanel/";

    static int Count(string service) { return GameHost.Requests.FindAll(s => s == service).Count; }

    /// <summary>The replies file with one service's reply replaced (what the server answers from now on).</summary>
    static void Reply(string service, string replyJson)
    {
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service] = JsonNode.Parse(replyJson);
        GameHost.Server(all.ToJsonString());
    }

    /// <summary>Into the map, once the bag has come: the worn items, and the upgrade window's
    /// role.getItemEquipCoin, which reloads the whole bag and then lists it.</summary>
    static void EnterMap()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000) != null
            && UnityEngine.Object.FindObjectOfType<strengthenCon>() != null), "bag not loaded");
    }

    /// <summary>The server pushes an item update (item.itemUpdateRce with these items) until the condition holds.</summary>
    static void Give(string items, Func<bool> given)
    {
        Reply("role.ping", "{\"data\":{},\"otherResp\":[{\"service\":\"item.itemUpdateRce\",\"data\":{\"itemList\":[" + items + "]}}]}");
        Assert.True(GameHost.RunUntil(given), "items not given");
        Reply("role.ping", "{\"data\":{}}");
    }

    // Bag items (place 1): ten book pages, two crit scrolls, the dragon saber; the saber worn in place 1010.
    const string Pages = "{\"itemId\":90010,\"num\":10,\"infoId\":42,\"place\":1}";
    const string Scrolls = "{\"itemId\":90011,\"num\":2,\"infoId\":66,\"place\":1}";
    const string Saber = "{\"itemId\":90012,\"num\":1,\"infoId\":4010,\"place\":1}";
    const string WornSaber = "{\"itemId\":90014,\"num\":1,\"infoId\":4010,\"place\":1010,\"att\":\"12#7|16#7|20#7\"}";

    static void Npc(string model)
    {
        Assert.True(GameHost.RunUntil(() => GameHost.Find("Pool/" + model + "(Clone)") != null), "NPC not spawned");
        GameHost.Do("tap Pool/" + model + "(Clone)");
    }

    [Fact]
    public void NpcPanels_StrengthenForgeRecycleAndCrit_SendTheirItemServices()
    {
        EnterMap();
        // The strengthen NPC lists the weapon place with the worn weapon; its row opens the three options.
        Npc("npc_qianghua");
        Assert.Contains("木剑", GameHost.Print(Panel + "Child2/parentCon"));
        GameHost.Do("click " + Panel + "Child2/parentCon/ItemAdd5(Clone)/buweiBut");
        Assert.Contains("魔法+5", GameHost.Print(Panel + "Child2/xiangxiObj"));
        GameHost.Do("click " + Panel + "Child2/xiangxiObj/parentCon/ItemAddSingle(Clone)/addLevel");
        Assert.True(GameHost.RunUntil(() => Count("item.itemAddLevel") == 1), "no strengthen request");
        // The reply's item update raises the weapon's attack to +5.
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000).OtherAtt == "12#5|16#3|20#3"), "weapon not updated");

        // The bless NPC refills the same rows with the type 7 entries.
        Npc("npc_jiachi");
        GameHost.Do("click " + Panel + "Child2/parentCon/ItemAdd5(Clone)/buweiBut");
        Assert.Contains("攻击+7", GameHost.Print(Panel + "Child2/xiangxiObj"));

        Npc("npc_duanzao");
        Assert.Contains("孙子兵法Lv.1", GameHost.Print(Panel + "Child3"));
        GameHost.Do("click " + Panel + "Child3/parentSunZi/duanzao(Clone)/duanzaoBut");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getPropNum(4001) == 1), "forged item not in the bag");

        Npc("npc_huishou");
        GameHost.Do("click " + Panel + "Child4/recitemParent/ItemRec(Clone)/huishouBut");
        // The server pays the 500 gold of the recycle row.
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqCurrency(cqCurrency.gold) == 10500), "not paid");
        Assert.Contains("item.recover", GameHost.Requests);

        Npc("npc_baoji");
        GameHost.Do("click " + Panel + "Child6/parentCon/mianfeibaojisingle(Clone)/buweiBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.freeCrit")), "no free crit request");
    }

    [Fact]
    public void RefineLuckAndResetScreens_SendTheirItemServices()
    {
        EnterMap();
        // The refining list's weapon row opens the three refining options of cq_info_refining_prop.
        GameHost.Do("click Wuqishengji/parentCon/wuqishengjisingle(Clone)/buweiBut");
        Assert.Contains("淬炼道术", GameHost.Print("Wuqishengji/xiangxiObj"));
        GameHost.Do("click Wuqishengji/xiangxiObj/parentCon/wuqishengjixiangxi(Clone)/shengji");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.refiningEquip")), "no refining request");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqCurrency(cqCurrency.diamond) == 300), "refining not paid");

        Assert.Contains("成功率30%", GameHost.Print("ItemLuckynek/parentCon"));
        GameHost.Do("click ItemLuckynek/parentCon/ItemLuckysingle(Clone)/buweiBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.luckEquip")), "no luck request");

        // With no item placed in its slot, reset sends nothing.
        GameHost.Do("send ItemJiPin ChongZhiBUT");
        GameHost.Run(0.5);
        Assert.DoesNotContain("item.bestReset", GameHost.Requests);
    }

    [Fact]
    public void EquipUpgradeListsTheBag_ForgesAndStrengthensTheWornWeapon()
    {
        EnterMap();
        // The window asks for the bag, body and coins; the list shows the bag's equipment (StdMode 100).
        Give(Saber, () => UtilJsonData.getPropNum(4010) == 1);
        GameHost.Do("send equipUpgradeCon/strengthen creAllequip");
        Assert.NotNull(GameHost.Find("equipUpgradeCon/strengthen/generateAllItem/strengthenItem(Clone)"));

        // Forging: the recipe row is chosen, then the forge button sends it.
        Assert.Contains("女娲石Lv.1", GameHost.Print("forgingCon/generateAllItem"));
        GameHost.Do("click forgingCon/forgingButton");
        GameHost.Run(0.3);
        Assert.DoesNotContain("role.forgeEquip", GameHost.Requests);
        GameHost.Do("click forgingCon/generateAllItem/forgingItem(Clone)/selfButton");
        GameHost.Do("click forgingCon/forgingButton");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getPropNum(4001) == 1), "forged item not in the bag");
        Assert.Equal(300, UtilJsonData.getCqCurrency(cqCurrency.diamond));
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("锻造成功")), "no forge tip");

        // Strengthening the worn weapon: the server's record replaces the weapon and the stone's count.
        GameHost.Do("send backUpLevel sendLowLevelStrength 90001");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000).OtherAtt == "12#4|16#3|20#3"), "weapon not strengthened");
        Assert.Equal(4, CQGameVariable.PropDatas[90013].Num);
        GameHost.Do("send backUpLevel sendHighLevelStrength 90001");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000).OtherAtt == "12#5|16#3|20#3"), "weapon not strengthened");
        GameHost.Do("send backUpLevel sendBlessWeapon 90001");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.blessWeapon")), "no bless request");
    }

    [Fact]
    public void ExchangeWindow_RingForTenPages_AndTheBookForDiamonds()
    {
        EnterMap();
        Give(Pages, () => UtilJsonData.getPropNum(42) == 10);
        // Only the type 2 ring row is offered.
        Assert.Contains("麻痹戒指", GameHost.Print("specRingShowCon"));
        GameHost.Do("click specRingShowCon/Child0/Child0/2/button");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getPropNum(4003) == 1), "ring not received");
        Assert.Contains("item.exchangeRing", GameHost.Requests);
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("麻痹戒指")), "no exchange tip");
        Assert.Equal(0, UtilJsonData.getPropNum(42));

        // The forge tab's row (named after its cq_info_forge id) costs 200 diamonds and no material. Its
        // buttons are not wired here (the row prefab's lists are not), so the row is handed to the click handler.
        Assert.Contains("孙子兵法Lv.1", GameHost.Print("artOfWarcon"));
        GameHost.Do("send artOfWarcon ItemeEvent artOfWarcon/Child0/Child0/1");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getPropNum(4001) == 1), "book not forged");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("孙子兵法Lv.1")), "no forge tip");
        Assert.Contains("当前元宝:", GameHost.Print("duihuancon"));
    }

    [Fact]
    public void EquipUpShowTabs_StrengthenResetCritAndRefineThePickedItem()
    {
        EnterMap();
        // The refining tab takes only StdMode 100 equipment: the server puts the dragon saber on.
        Give(Scrolls + "," + WornSaber, () => UtilJsonData.getPropNum(66) == 2 && UtilJsonData.getCqEquips(1010) != null);
        const string Win = "equipUpShowCon/";
        const string Pick = Win + "equipUpShowBackPack/pagingParent/";
        // The first tab pages the worn items; picking the sword shows it and its strengthen costs. The tab
        // buttons are named after their labels.
        GameHost.Do("send equipUpShowCon openViewType");
        GameHost.Do("click " + Pick + "1000/dataButton");
        Assert.Contains("木剑", GameHost.Print(Win + "nameText"));
        Assert.Contains("+100", GameHost.Print(Win + "ViewList0/goldNumList0"));
        // Taoism (row 2) first, answered with no change: the system notice names Taoism.
        Reply("item.itemAddLevel", "{\"data\":{}}");
        GameHost.Do("click " + Win + "ViewList0/upButtonList1");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.noticeChatList.Exists(c => c.Contend.Contains("道术+5"))), "no Taoism notice");
        GameHost.ServerFile("stubs/GameServer/replies/cq.json");
        GameHost.Do("click " + Win + "ViewList0/upButtonList0");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000).OtherAtt == "12#5|16#3|20#3"), "attack not raised");
        // The panel is refilled from the updated sword: attack is now offered at +7 for 300.
        Assert.True(GameHost.RunUntil(() => GameHost.Print(Win + "ViewList0/goldNumList0").Contains("+300")), "costs not refreshed");

        GameHost.Do("click " + Win + "极品属性");
        GameHost.Do("click " + Win + "ViewList1/zhongzhiButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("极品重置成功")), "no reset");

        GameHost.Do("click " + Win + "提升暴击");
        Assert.Contains("暴击卷轴", GameHost.Print(Win + "ViewList2/goldNumText"));
        GameHost.Do("click " + Win + "ViewList2/baojiButton");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getPropNum(66) == 1), "scroll not used");

        // Refining: the sword is not offered, the dragon saber at +7 is.
        GameHost.Do("click " + Win + "装备精炼");
        Assert.Null(GameHost.Find(Win + "ViewList3/upView"));
        GameHost.Do("click " + Pick + "1000/dataButton");
        Assert.Contains("屠龙", GameHost.Print(Win + "nameText"));
        GameHost.Do("click " + Win + "ViewList3/upButtonList0");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.refiningEquip")), "no refining request");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("精炼成功")), "no refining tip");
    }
}
