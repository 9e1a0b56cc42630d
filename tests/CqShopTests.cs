using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: auto-potion settings, shops, exchange, recharge and the NPC teleport in the map
/// scene after account and role login, through the client's own classes and the server stand-in (replies in
/// stubs/GameServer/replies/cq.json). Buttons the editor wired are driven with "send".
/// </summary>
public class CqShopTests
{
    static string Text(string path)
    {
        GameObject go = GameHost.Find(path);
        Assert.NotNull(go);
        return go.GetComponent<Text>().text;
    }

    static int Count(string service) { return GameHost.Requests.FindAll(s => s == service).Count; }

    [Fact]
    public void AutoPotionRowsComeFromTheServer_AndClosingTheSettingsSendsTheEditedRows()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("AutoSeting/itemParent/1004") != null), "potion rows not shown");
        Assert.Equal("强效金创药", Text("AutoSeting/itemParent/1000/drugButtonText"));
        // 3002 is no potion of StdMode 20, so its row asks for one.
        Assert.Equal("选择恢复药", Text("AutoSeting/itemParent/1003/drugButtonText"));
        // role.getMedi: the potions the quick slot may use.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.mediAllDic.ContainsKey(3003)), "potion list not read");
        Assert.Equal(3003, CQGameVariable.mediConDic[0]);

        GameHost.Do("click AutoSeting/itemParent/1001/openToggle");
        // An interval below 0.1 s is stored as 0.5 s.
        GameHost.Do("type AutoSeting/itemParent/1001/timeInputField 0.05");
        Assert.Equal("0.5", GameHost.Find("AutoSeting/itemParent/1001/timeInputField").GetComponent<InputField>().text);
        GameHost.Do("click AutoSeting/closeBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.changeAutoYao")), "settings not sent");
        Assert.Equal("0#1#3003#1.2|1#1#3003#0.5|2#0#3003#1.2|3#0#3002#1.2|4#1#0#0", CQGameVariable.autoYaoStr);
    }

    [Fact]
    public void ShopBuysWhenTheDiamondsCoverThePrice_ElseOffersTheTopUp()
    {
        CqTests.EnterMap();
        // The first tab lists the shop rows of type 1; a row's button buys its goods.
        const string Row = "shopcon/objList0/Child0/Child0/1/";
        Assert.Contains("强效金创药", Text(Row + "names"));
        ReplyLeaving("item.buyItem", 60);
        GameHost.Do("click " + Row + "button");
        // The server's pushes with the reply: the new balance and the bought potion.
        Assert.True(GameHost.RunUntil(() => Text("shopcon/des") == "60"), "balance not refreshed");
        Assert.Equal(3003, CQGameVariable.PropDatas[90050].InfoData.Id);
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("强效金创药")), "no bought tip");

        // 60 diamonds don't cover the potion's 100: the top-up is offered and nothing is sent.
        GameHost.Do("click " + Row + "button");
        Assert.True(GameHost.Find("shopcon/ChongZhiObj").activeSelf);
        GameHost.Run(0.5);
        Assert.Equal(1, Count("item.buyItem"));
    }

    [Fact]
    public void MerchantAndStoreScreensBuyThePickedGoods()
    {
        CqTests.EnterMap();
        // The merchant always lists goods 1-5; the store's first tab lists the shop rows of type 1.
        Assert.Equal(5, GameHost.Find("npcShopCon/itSingShopParent").transform.childCount);
        Assert.Equal("木剑", GameHost.Find("npcShopCon/itSingShopParent").transform.GetChild(3).Find("nameText").GetComponent<Text>().text);
        GameHost.Do("click npcShopCon/buyButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("选择购买物品")), "no pick tip");
        GameHost.Do("send npcShopCon/itSingShopParent/npcShopItem(Clone) thisSelfButtonInit");
        GameHost.Do("click npcShopCon/buyButton");
        Assert.True(GameHost.RunUntil(() => Count("item.buyItem") == 1), "merchant buy not sent");

        Assert.Equal("强效金创药", Text("withShowCon/shopTypeItemParent0/1000/nameText"));
        Assert.Equal("100", Text("withShowCon/shopTypeItemParent0/1000/sellingPriceNum"));
        GameHost.Do("send withShowCon/shopTypeItemParent0/1000 thisSelfButtonInit");
        GameHost.Do("click withShowCon/confirmButton");
        Assert.True(GameHost.RunUntil(() => Count("item.buyItem") == 2), "store buy not sent");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.CqCurrencyData[cqCurrency.diamond] == 400), "balance not pushed");
    }

    [Fact]
    public void DiamondExchangeIsSentOnlyWhenTheBalanceCoversTheCost()
    {
        CqTests.EnterMap();
        // The row's name is the exchange id; its button asks for the exchange.
        const string Row = "DiamondShowCon/Content/Child0/1/";
        Assert.Contains("兑换", Text(Row + "des_1"));
        ReplyLeaving("item.exchangeCoin", 30);
        GameHost.Do("click " + Row + "button");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(90051)), "exchanged potion not received");
        Assert.Equal(1, Count("item.exchangeCoin"));
        Assert.True(GameHost.RunUntil(() => CQGameVariable.CqCurrencyData[cqCurrency.diamond] == 30), "balance not pushed");
        // The exchange costs 50 diamonds and 30 are left.
        GameHost.Do("click " + Row + "button");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("缺少20个元宝")), "no shortfall tip");
        Assert.Equal(1, Count("item.exchangeCoin"));
    }

    /// <summary>The shipped replies, where this service's reply pushes a coin row leaving that many diamonds.</summary>
    static void ReplyLeaving(string service, int diamonds)
    {
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service]["otherResp"][0]["data"]["coin"]["money_2"] = diamonds;
        GameHost.Server(all.ToJsonString());
    }

    [Fact]
    public void RechargeAsksForAPayOrder_AndNothingIsCredited()
    {
        CqTests.EnterMap();
        GameHost.Do("send ZhuUi creatGoldRecharge");
        const string Tile = "ZhuUi/view/goldRecharge(Clone)/Child0/Child0/1";
        Assert.Equal("60元宝", Text(Tile + "/title"));
        GameHost.Do("click " + Tile + "/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("pay.getNewPayOrder")), "no pay order asked");
        // The order goes to the payment service, which never pays: no balance change, no paid tip.
        GameHost.Run(1.5);
        Assert.Equal(500, CQGameVariable.CqCurrencyData[cqCurrency.diamond]);
        Assert.DoesNotContain("支付成功", GameHost.Print());
    }

    [Fact]
    public void TalkingToTheTeleporterShowsItsTarget_AndItsButtonLoadsThatMap()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => GameHost.Find("Pool/npc_chuansong(Clone)") != null), "teleporter not spawned");
        // The big map's waypoint for the teleporter (at 12:14) walks the hero from 10,10 until it is within 1.5 of it.
        const string Waypoint = "ZhuUi/maxMap_Parent/maxMiniBut(Clone)[5]";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Waypoint) != null), "waypoints not shown");
        Assert.Equal("比奇城", Text(Waypoint + "/Child0"));
        GameHost.Do("click " + Waypoint);
        Transform hero = CQGameVariable._cqplayer.transform;
        Assert.True(GameHost.RunUntil(() => Vector2.Distance(new Vector2(hero.position.x, hero.position.z), new Vector2(12, 14)) < 2f), "hero did not walk there");
        // A tap on the NPC in the world (a ray from the mouse) opens its panel.
        GameHost.Do("tap Pool/npc_chuansong(Clone)");
        const string Panel = "CreatNPCMap1/mapNpcPanel/Child11";
        Assert.Equal("前往比奇城", Text(Panel + "/mapName"));
        Assert.Equal("等级≥1", Text(Panel + "/tiaoJianText"));
        GameHost.Do("click " + Panel + "/mapBut");
        Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "map2" && CQGameVariable._cqRoleBase.mapId == 2), "map 2 not loaded");
        Assert.Contains("fight.teleporMap", GameHost.Requests);
        Assert.True(GameHost.RunUntil(() => Text("ZhuUi/mapName") == "比奇城"), "map name not shown");
    }
}
