using UnityEngine;
using UnityEngine.UI;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 2: nearby players, team, trade and stall in the map scene after account and
/// role login, through the client's own classes and the server stand-in (replies in
/// stubs/GameServer/replies/cq.json; the role.inMap reply pushes player 202 "Ember" beside the hero).
/// Buttons the editor wired are driven with "send".
/// </summary>
public class CqTradeTests
{
    static void EnterMapWithEmber()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.playerDic.ContainsKey(202)), "nearby player not pushed");
    }

    [Fact]
    public void NearbyTabListsThePushedPlayer_AndAddingMakesAFriend()
    {
        EnterMapWithEmber();
        try { NearbyAndRecent(); }
        // The friend list is kept over a new login (CQGameVariable.ClearnAllDic leaves it), so the next test starts without Ember.
        finally { CQGameVariable.friendDataList.Remove(202); }
    }

    static void NearbyAndRecent()
    {
        Assert.Equal("Ember", CQGameVariable.playerDic[202].roleName);
        const string Add = "ZhuUi/view/addFriend(Clone)", Row = Add + "/nearbyGame/content/needFriendItem(Clone)";
        GameHost.Do("click friendCon/addFriendButton");
        GameHost.Do("click " + Add + "/nearby");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row) != null), "nearby players not listed");
        Assert.Contains("role.nearbyPlayerData", GameHost.Requests);
        Assert.Equal("Ember", GameHost.Find(Row + "/nameText").GetComponent<Text>().text);
        Assert.Equal("35", GameHost.Find(Row + "/levelText").GetComponent<Text>().text);
        GameHost.Run(0.1); // the row's Start wires its button
        GameHost.Do("click " + Row + "/addButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.friendDataList.ContainsKey(202)), "friend not added");
        Assert.Contains("team.addFriends", GameHost.Requests);
        Assert.Null(GameHost.Find(Add));

        // A private message from Ember makes him a recent contact.
        Reply("role.ping", "{\"data\":{},\"otherResp\":[{\"service\":\"role.roleChatRce\",\"data\":{\"channel\":5,\"roleId\":202,\"roleName\":\"Ember\",\"job\":3,\"contend\":\"hi\",\"attach\":\"\"}}]}");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.privateDataList.ContainsKey(202)), "no private message");
        Reply("role.ping", "{\"data\":{}}");
        // The chat's private tab opens the new-contact window on its recent contacts.
        const string Chat = "ZhuUi/view/chat(Clone)";
        GameHost.Do("click mainViewChatCon/openChatViewButton");
        GameHost.Do("click " + Chat + "/typeToggle4");
        GameHost.Do("click " + Chat + "/chatTypeScreen4/addOpenButton");
        Assert.Equal("Ember", GameHost.Find(Chat + "/privateChatAdd/typeConter0/itGuildCont/addPlayerItem(Clone)/nameText").GetComponent<Text>().text);
    }

    const string MyTeam = "ZhuUi/ZuDuiObj/myZuDuiObj";

    [Fact]
    public void TeamMakeInviteJoinKickHandOverAndLeave()
    {
        EnterMapWithEmber();
        GameHost.Do("click ZhuUi/createBut");
        GameHost.Do("click " + MyTeam + "/foundGuildButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu != null), "team not made");
        Assert.Equal("李逍遥", GameHost.Find(MyTeam + "/gameObjRole0").transform.GetChild(1).GetChild(1).GetComponent<Text>().text);

        // Invite: the invite window lists the nearby player; the server answers with Ember in the team.
        GameHost.Do("click ZhuUi/chengyuan/xiaoChengYuanParent/clickAddBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/yaoqing/fujinParent/zuiduyaoqingItem(Clone)") != null), "nearby player not listed");
        Assert.Equal("Ember", GameHost.Find("ZhuUi/yaoqing/fujinParent/zuiduyaoqingItem(Clone)/nameText").GetComponent<Text>().text);
        GameHost.Do("click ZhuUi/yaoqing/fujinParent/zuiduyaoqingItem(Clone)/addButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu.duiwuListRole.Count == 2), "invited player not in the team");
        Assert.Contains("team.invitaTeam", GameHost.Requests);
        Assert.True(CQGameVariable.duiwuRoleDic_xiaozudui.ContainsKey(202));

        // Join: the request list shows Azure's request; ticking and agreeing brings her in.
        GameHost.Do("send " + MyTeam + " applyListBUY");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/shenQingListObj/listParent/yaoqingChenyun(Clone)") != null), "no request list");
        Assert.Equal("Azure", GameHost.Find("ZhuUi/shenQingListObj/listParent/yaoqingChenyun(Clone)").transform.GetChild(3).GetComponent<Text>().text);
        GameHost.Do("click ZhuUi/shenQingListObj/listParent/yaoqingChenyun(Clone)/Child2");
        Assert.Equal("201|", GameHost.Find("ZhuUi/shenQingListObj").GetComponent<ShenQingListPanel>().AddRoleStr.ToString());
        GameHost.Do("click ZhuUi/shenQingListObj/agreeBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu.duiwuListRole.Count == 3), "request not agreed");

        // Kick and hand over: the leader clicks a member of the small party bar and uses its popup.
        GameHost.Run(0.2); // the new slots' Start wires their buttons
        Click(CQGameVariable.duiwuRoleDic_xiaozudui[202].gameObject);
        GameHost.Do("click MainUI/xiaozuxiangqing/tiRenBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu.duiwuListRole.Count == 2), "member not kicked");
        Assert.False(CQGameVariable.duiwuRoleDic_xiaozudui.ContainsKey(202));
        Click(CQGameVariable.duiwuRoleDic_xiaozudui[201].gameObject);
        GameHost.Do("click MainUI/xiaozuxiangqing/zhuangBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.getSelfDuWuRolePos() == 2), "leader not handed over");

        GameHost.Do("click ZhuUi/createBut");
        GameHost.Do("click " + MyTeam + "/leaveBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu == null), "team not left");
        Assert.Contains("team.leaveTeam", GameHost.Requests);
        // The party bar hides its members.
        Assert.Null(GameHost.Find("ZhuUi/chengyuan"));
    }

    [Fact]
    public void NearbyAndGuildTeamsAreListed_AndApplyingAsksTheLeader()
    {
        EnterMapWithEmber();
        GameHost.Do("click ZhuUi/chaKanFujinBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/ZuDuiObj/fujinduiwu/fujinParent/fujinduiwuchengyuan(Clone)") != null), "nearby teams not listed");
        Transform row = GameHost.Find("ZhuUi/ZuDuiObj/fujinduiwu/fujinParent/fujinduiwuchengyuan(Clone)").transform;
        Assert.Equal("Ember", row.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("3", row.GetChild(4).GetComponent<Text>().text);
        GameHost.Do("click ZhuUi/ZuDuiObj/fujinduiwu/fujinParent/fujinduiwuchengyuan(Clone)/jiatuButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("team.applyJoinTeam")), "no apply");

        // The guild's teams are asked for the player's guild (Dawn, 7): the server lists only those.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData != null), "guild not received");
        GameHost.Do("send ZhuUi/ZuDuiObj getGuildTeamList");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/ZuDuiObj/gonghuiduiwu/guildParent/fujinduiwuchengyuan(Clone)") != null), "guild teams not listed");
        Assert.Equal("Azure", GameHost.Find("ZhuUi/ZuDuiObj/gonghuiduiwu/guildParent/fujinduiwuchengyuan(Clone)").transform.GetChild(3).GetComponent<Text>().text);
    }

    [Fact]
    public void TeamInvitationFromANearbyLeaderShows_AndAcceptingJoinsHisTeam()
    {
        EnterMapWithEmber();
        // Ember's invitation comes with the reply to the nearby teams.
        GameHost.Do("click ZhuUi/chaKanFujinBut");
        const string Invite = "MainUI/mainInterface/view/requestDeal/shoudaoyaoqing(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Invite) != null), "no invitation");
        Assert.Equal("Ember", GameHost.Find(Invite + "/Child1").GetComponent<Text>().text);
        GameHost.Do("click " + Invite + "/Child4");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDuiWu != null && CQGameVariable.myDuiWu.duiwuListRole.Count == 2), "team not joined");
        Assert.Contains("team.agreeInvitaTeam", GameHost.Requests);
        Assert.Equal(2, CQGameVariable.getSelfDuWuRolePos());
        Assert.Null(GameHost.Find(Invite));
    }

    const string DealView = "ZhuUi/view/dealView(Clone)";

    [Fact]
    public void TradeRequestAcceptedThenGoodsAndCoinPut_AndBothConfirmsCompleteIt()
    {
        EnterMapWithEmber();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(90002)), "bag not loaded");
        // The nearby tab lists Ember (no trade asked of the role this time); his row opens his menu.
        Reply("role.nearbyPlayerData", "{\"data\":{\"nearByRoleInfo\":[{\"roleId\":202,\"roleName\":\"Ember\",\"guildName\":\"\",\"jobs\":3,\"power\":900}]}}");
        const string Nearby = "nearbyTeamCon/pagingParent1/itemParent/1000";
        GameHost.Do("click nearbyTeamCon/nearbyTeamToggleList1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Nearby) != null), "nearby players not listed");
        GameHost.Run(0.1); // the row's Start wires its button
        GameHost.Do("click " + Nearby + "/clooseButton");
        Assert.Equal("400/400", GameHost.Find("nearbyTeamCon/otherPersonOperation/hpNumText").GetComponent<Text>().text);
        GameHost.Do("click nearbyTeamCon/otherPersonOperation/requestButton");
        // Ember accepts at once (role.acceptTradeRce pushed with the reply): the trade view opens.
        Assert.True(GameHost.RunUntil(() => GameHost.Find(DealView) != null), "trade view not opened");
        Assert.Equal(dealStateType.dealBeBeing, CQGameVariable.myDealStateType);
        Assert.Equal(202, CQGameVariable.beingDealId);
        Assert.Equal("Ember", GameHost.Find(DealView + "/otherName").GetComponent<Text>().text);

        // The trade view's bag opens the potions' details in the trade mode, whose button puts them all in.
        GameHost.Run(0.1);
        GameHost.Do("click " + DealView + "/independCommonBackPack/pagingParent0/1001/dataButton");
        Assert.Contains("金创药(小)", GameHost.Find(DealView + "/independCommonBackPack/packDetailsParent/packDetails/nameText").GetComponent<Text>().text);
        GameHost.Do("click " + DealView + "/independCommonBackPack/packDetailsParent/packDetails/useButtonList9");
        dealViewCon deal = GameHost.Find(DealView).GetComponent<dealViewCon>();
        Assert.Equal(5, deal.onOurDic[90002].Num);
        Assert.NotNull(GameHost.Find(DealView + "/onOurGoodsItems/propDalitem(Clone)"));
        GameHost.Do("type " + DealView + "/moneyInput_1 100");
        Assert.Equal(100, deal.moneyNum_1);
        // Ember's goods and coin come back as pushes.
        Assert.True(GameHost.RunUntil(() => deal.oppositeMoney_1.text == "50"), "partner's coin not shown");
        Assert.Contains("role.putGoods", GameHost.Requests);
        Assert.Contains("role.putCoin", GameHost.Requests);
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/view/dealView(Clone)/oppositeGoodItems/propDalitem(Clone)") != null), "partner's goods not shown");

        // A coin amount above what the role owns is refused, and the earlier offer is withdrawn.
        GameHost.Do("type " + DealView + "/moneyInput_1 999999");
        Assert.Equal("0", deal.moneyInput_1.text);
        Assert.Equal(0, deal.moneyNum_1);

        GameHost.Do("click " + DealView + "/confirmTradeButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDealStateType == dealStateType.dealEnd), "trade not completed");
        Assert.Null(GameHost.Find(DealView));
    }

    [Fact]
    public void TradeAskedByAnotherPlayer_AcceptedThenCancelled()
    {
        EnterMapWithEmber();
        // Ember's trade request comes with the reply to the nearby players' data.
        GameHost.Do("click nearbyTeamCon/nearbyTeamToggleList1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/view/requestDeal(Clone)") != null), "no request dialog");
        GameHost.Run(0.1); // the dialog's Start wires its buttons
        Assert.Equal(dealStateType.dealBeAsked, CQGameVariable.myDealStateType);
        Assert.Contains("Ember", GameHost.Find("ZhuUi/view/requestDeal(Clone)/nameStr").GetComponent<Text>().text);
        GameHost.Do("click ZhuUi/view/requestDeal(Clone)/consentButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(DealView) != null), "trade view not opened");
        Assert.Contains("role.acceptTrade", GameHost.Requests);
        GameHost.Do("click " + DealView + "/cancelTransactionButton");
        Assert.Null(GameHost.Find(DealView));
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myDealStateType == dealStateType.dealEnd), "trade not cancelled");
        Assert.Contains("role.cancelTrade", GameHost.Requests);
    }

    [Fact]
    public void StallSetUpAmendedAndEnded()
    {
        EnterMapWithEmber();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(90002)), "bag not loaded");
        // The stall window (shown by its editor-wired button) opens its bag's goods in the stall mode.
        GameHost.Do("send stallSettingCon SetActive True");
        GameHost.Run(0.1);
        GameHost.Do("click stallSettingCon/independCommonBackPack/pagingParent0/1001/dataButton");
        GameHost.Do("click stallSettingCon/independCommonBackPack/packDetailsParent/packDetails/useButtonList11");
        Assert.Equal("金创药(小)", GameHost.Find("shelvesAmendStallCon/goodName").GetComponent<Text>().text);
        GameHost.Do("type shelvesAmendStallCon/goldInput 300");
        GameHost.Do("click shelvesAmendStallCon/putawayStallButton");
        Assert.Equal(300, CQGameVariable.stallBoothDataList[90002].CurrencyNum);
        Assert.Equal((int)cqCurrency.gold, CQGameVariable.stallBoothDataList[90002].CurrencyType);
        GameHost.Do("click stallSettingCon/confirmStallButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myStallStateType == stallStateType.stallState_Und), "stall not set up");
        Assert.True(GameHost.RunUntil(() => CQGameVariable._cqRoleBase.myRoleStallData.StallStr == "90002#4#300"), "stall not pushed back");

        // Amend the price from the stall's row.
        GameHost.Run(0.1);
        GameHost.Do("click stallSettingCon/itSingShopParent/stalllSettingShopItem(Clone)/thisSelfButton");
        GameHost.Do("type shelvesAmendStallCon/goldInput 250");
        GameHost.Do("click shelvesAmendStallCon/amendStallButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable._cqRoleBase.myRoleStallData.StallStr == "90002#4#250"), "stall not amended");
        Assert.Contains("item.stallAmend", GameHost.Requests);
        Assert.Equal("250", GameHost.Find("stallSettingCon/itSingShopParent/stalllSettingShopItem(Clone)/sellingPriceNum").GetComponent<Text>().text);

        GameHost.Do("click stallSettingCon/cancelStallButton");
        Assert.True(GameHost.RunUntil(() => !CQGameVariable._cqRoleBase.myRoleStallData.Stall), "stall not ended");
        Assert.Contains("item.endStall", GameHost.Requests);
        Assert.Empty(CQGameVariable.stallBoothDataList);
        Assert.Equal(stallStateType.stallState_Not, CQGameVariable.myStallStateType);
    }

    [Fact]
    public void AnothersStallIsShown_AndAnItemBought()
    {
        EnterMapWithEmber();
        // The bag is open: its details panel shows the stall's goods.
        GameHost.Run(1.5);
        Assert.True(GameHost.RunUntil(() => !UtilConnection.waitCommandDic.ContainsKey("role.getAllItem")), "bag request not answered");
        GameHost.Do("click ZhuUi/miniPack");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("propertyParentCon/itSingItem/independCommonBackPack(Clone)") != null), "bag not opened");
        // Ember's open stall puts a booth over his head; clicking it opens his stall shop.
        Assert.Equal("Ember的摆摊", GameHost.Find("202/booth(Clone)/Text").GetComponent<Text>().text);
        GameHost.Do("click 202/booth(Clone)");
        const string Row = "stallShopCon/itSingShopParent/stallShopItem(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row) != null), "stall goods not shown");
        Assert.Contains("item.stallMessage", GameHost.Requests);
        Assert.Equal("Ember的摆摊", GameHost.Find("stallShopCon/nameText").GetComponent<Text>().text);
        GameHost.Run(0.1);
        GameHost.Do("click " + Row + "/thisSelfButton");
        GameHost.Do("click propertyParentCon/itSingItem/independCommonBackPack(Clone)/packDetailsParent/packDetails/useButtonList13");
        // The sale comes back as the stall's change: the shop asks again and lists nothing.
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row) == null), "stall not refreshed");
        Assert.Contains("item.buyStallItem", GameHost.Requests);
    }

    /// <summary>The replies file with one service's reply replaced (what the server answers from now on).</summary>
    internal static void Reply(string service, string replyJson)
    {
        System.Text.Json.Nodes.JsonObject all = System.Text.Json.Nodes.JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service] = System.Text.Json.Nodes.JsonNode.Parse(replyJson);
        GameHost.Server(all.ToJsonString());
    }

    static void Click(GameObject go)
    {
        string path = go.name;
        for (Transform t = go.transform.parent; t != null; t = t.parent) path = t.name + "/" + path;
        GameHost.Do("click " + path);
    }
}
