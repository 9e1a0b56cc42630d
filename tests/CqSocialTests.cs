using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 2: the social and reward screens of the map scene after account and role login,
/// through the client's own classes and the server stand-in (replies in stubs/GameServer/replies/cq.json,
/// pushed messages as its otherResp entries). Buttons the editor wired are driven with "send".
/// </summary>
public class CqSocialTests
{
    const string Root = "GameLoadInitial";

    static string Text(string path)
    {
        GameObject go = GameHost.Find(path);
        Assert.NotNull(go);
        return go.GetComponent<Text>().text;
    }

    const string Chat = "ZhuUi/view/chat(Clone)";

    [Fact]
    public void ChatSendsOnTheWorldChannel_ShowsPushedMessages_AndLinksAnItem()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(90003)), "bag not loaded");
        GameHost.Do("click mainViewChatCon/openChatViewButton");
        GameHost.Do("click " + Chat + "/typeToggle1");
        Assert.True(GameHost.Find(Chat + "/chatSendInput").activeSelf);
        GameHost.Do("type " + Chat + "/chatSendInput/inputChat hello");
        GameHost.Do("click " + Chat + "/chatSendInput/creButton");
        // The server answers the send with the world echo and a system notice (role.roleChatRce).
        Assert.True(GameHost.RunUntil(() => UtilJsonCommandData.getChatDialogueList(1) != null), "no pushed message");
        Assert.Contains("role.roleChat", GameHost.Requests);
        Assert.Equal(2, CQGameVariable.noticeChatList.Count);
        // Back on the world tab its rows are drawn again from the record.
        GameHost.Do("click " + Chat + "/typeToggle0");
        Assert.Equal("系统", Text(Chat + "/chatTypeScreen0/viewScroll/content/liatianItem(Clone)/nameText"));
        GameHost.Do("click " + Chat + "/typeToggle1");
        Assert.Equal("hello world", GameHost.Find(Chat + "/chatTypeScreen1/viewScroll/content/chatItem(Clone)/textCon").GetComponent<InlineText>().text);

        // An item picked in the chat's bag is put into the input and sent as a link token "[-id#name]".
        GameHost.Do("click " + Chat + "/openBackButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Chat + "/backPackChat/itemPar/1001/dataView") != null), "chat bag not filled");
        GameHost.Do("send " + Chat + "/backPackChat/itemPar/1001 onThisButton");
        Assert.Equal("[铁剑]", GameHost.Find(Chat + "/chatSendInput/inputChat").GetComponent<InputField>().text);
        int before = GameHost.Requests.FindAll(s => s == "role.roleChat").Count;
        GameHost.Do("click " + Chat + "/chatSendInput/creButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.FindAll(s => s == "role.roleChat").Count == before + 1), "item not sent");
        Assert.Equal("", GameHost.Find(Chat + "/chatSendInput/inputChat").GetComponent<InputField>().text);
        // Without a team the team tab has no input.
        GameHost.Do("click " + Chat + "/typeToggle3");
        Assert.Null(GameHost.Find(Chat + "/chatSendInput"));
    }

    [Fact]
    public void MailListReadTakeGoodsAndDeleteMany()
    {
        CqTests.EnterMap();
        const string Row = "friendMallCon/itScrollRecr/content/0/", Mail = "mailInterfaceCon/particularsGame/";
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas.Count == 2 && GameHost.Find(Row + "titlelabel") != null), "mail list not received");
        Assert.True(GameHost.Find("friendMallCon/getButton").activeSelf);
        Assert.Equal("Welcome gift", Text(Row + "titlelabel"));
        GameHost.Run(0.1); // the row's Start wires its button
        GameHost.Do("click " + Row + "thisButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas[1].IsRead == 0), "mail not read");
        Assert.Contains("role.readMail", GameHost.Requests);
        Assert.Equal("发件人:系统", Text(Mail + "addresserText"));
        Assert.Equal("A gift for a new hero", Text(Mail + "content"));
        // A mail with goods shows the claim button, not the delete one.
        Assert.True(GameHost.Find(Mail + "acquireButton").activeSelf);
        Assert.Null(GameHost.Find(Mail + "deleteButton"));

        GameHost.Do("click " + Mail + "acquireButton");
        Assert.True(GameHost.RunUntil(() => !CQGameVariable.MailDatas.ContainsKey(1)), "goods not taken");
        Assert.Contains("role.getGoods", GameHost.Requests);
        GameHost.Do("click friendMallCon/delButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas.Count == 0), "read mail not deleted");
        Assert.Contains("role.batchDelMail", GameHost.Requests);
        Assert.Equal("无邮件！", Text("friendMallCon/noMaillabel"));
    }

    [Fact]
    public void FriendsListThenDeleteOne()
    {
        CqTests.EnterMap();
        const string Row = "friendCon/scrollGame/content/0";
        Assert.True(GameHost.RunUntil(() => CQGameVariable.friendDataScrllList.Count == 1 && GameHost.Find(Row) != null), "friend list not shown");
        Assert.Equal("Azure", Text(Row + "/nameText"));
        Assert.Equal("30", Text(Row + "/levelText"));
        GameHost.Run(0.1); // the row's Start wires its button
        GameHost.Do("click " + Row);
        Assert.True(GameHost.Find("friendCon/friendOperation").activeSelf);
        GameHost.Do("click friendCon/delFriendButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.friendDataList.Count == 0), "friend not deleted");
        Assert.Contains("team.delFriends", GameHost.Requests);
        Assert.Null(GameHost.Find("friendCon/friendOperation"));
    }

    [Fact]
    public void GuildInfoShowsTheGuild_AndApplyingToJoinAsksForApproval()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData != null), "no guild info");
        // The role is the member whose position is 1.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.getSelfGuildRolePos() == "会长"), "not the leader");
        // The role has left its guild since: the server now knows no guild of it.
        CqTradeTests.Reply("guild.getGuildInfo", "{\"code\":101,\"data\":{}}");
        GameHost.Do("click ZhuUi/guildBut");
        const string Info = "ZhuUi/guildPanel/xinxiObj/";
        Assert.Equal("Dawn", Text(Info + "guildName"));
        Assert.Equal("2/50", Text(Info + "numberText"));
        Assert.Equal("李逍遥", Text(Info + "huizhangName"));

        // The guild window's own request finds no guild; closed and opened again, the guild button shows the join list.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData == null), "guild not dropped");
        GameHost.Do("click ZhuUi/guildPanel/closeBut");
        GameHost.Do("click ZhuUi/guildBut");
        const string Row = "ZhuUi/jiaruhanghui/parentNumber/guildsingle(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row) != null), "guild list not shown");
        Assert.Equal("Dawn", GameHost.Find(Row).GetComponent<guildsingle>().texts[0].text);
        GameHost.Run(0.1); // the row's Start wires its button
        // The row's apply button is its fifth child.
        GameHost.Do("click " + Row + "/" + GameHost.Find(Row).transform.GetChild(4).name);
        // No guild in the reply: the request waits for the leader's approval.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("需要批准")), "no approval tip");
        Assert.Contains("guild.applyJoin", GameHost.Requests);
        Assert.Null(CQGameVariable.myCQGuildData);
    }

    [Fact]
    public void RankListAndNobilityTitles()
    {
        CqTests.EnterMap();
        // The rank window asks for the level list as it opens, and shows its tab when the list comes.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.TeamLevelRkDataList != null && CQGameVariable.TeamLevelRkDataList.Count == 2), "rank list not received");
        Assert.Equal("Tester", CQGameVariable.TeamLevelRkDataList[0].Name);
        Assert.Equal(40, CQGameVariable.TeamLevelRkDataList[0].TopValues);
        Assert.True(GameHost.RunUntil(() => GameHost.Print("rankShowCon/toggleGameList0/ViewportList0").Contains("Azure")), "rank rows not shown");
        Assert.Contains("等级", Text("rankShowCon/des"));
        GameHost.Do("click rankShowCon/toggle_2");
        Assert.Contains("战力", Text("rankShowCon/des"));
        Assert.True(GameHost.RunUntil(() => GameHost.Print("rankShowCon/toggleGameList1/ViewportList1").Contains("52000")), "power rows not shown");

        Assert.True(GameHost.RunUntil(() => GameHost.Print("governmentCon").Contains("公爵 声望第一")), "nobility not shown");
        Assert.Contains("Azure", GameHost.Print("governmentCon"));
        Assert.Contains("男爵 声望第五", GameHost.Print("governmentCon"));
        Assert.Contains("team.getGovernment", GameHost.Requests);
    }

    [Fact]
    public void SignInListsTheMonthsDays_AndSigningInMarksToday()
    {
        CqTests.EnterMap();
        GameHost.Do("send ZhuUi openSignInView");
        const string View = "ZhuUi/view/signInAward(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(View + "/signInParent/signInDayItem(Clone)") != null), "sign-in days not shown");
        Assert.Contains("acti.getSignIn", GameHost.Requests);
        // Two days signed already (signNum 2), so today is day 3 of the 3 table rows of list type "1".
        Assert.Equal(3, GameHost.Find(View + "/signInParent").transform.childCount);
        Assert.Equal(3, GameHost.Find(View).GetComponent<signInAwardCon>().thisDay);
        Assert.False(CQGameVariable.mySignInData.CurrentSignIn);
        // A signed day shows its reward's details.
        GameHost.Do("click " + View + "/signInParent/signInDayItem(Clone)[0]");
        Assert.Contains("金创药(小)", Text("chongzhifulicon/packDetailsParent/packDetails/nameText"));
        GameHost.Do("click " + View + "/signInParent/signInDayItem(Clone)[2]");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.mySignInData.CurrentSignIn), "not signed in");
        Assert.Contains("acti.confirmSignIn", GameHost.Requests);
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("签到成功!")), "no sign-in tip");
    }

    [Fact]
    public void RuneScreenListsTheWornRunes_ShowsTheBag_AndSellsARune()
    {
        string Label(string path)
        {
            GameObject go = GameHost.Find(path);
            Assert.NotNull(go);
            return go.GetComponent<UILabel>().text;
        }
        CqTests.EnterMap();
        // The worn runes (roleRune.getRoleRuneUse: rune 101 in the first attack slot) are read at map entry.
        Assert.True(GameHost.RunUntil(() => RuneManager._instance.runeBodylist.Count == 1), "worn runes not read");
        // The HUD's rune button (wired in the editor) shows the rune screen, on its list of worn runes.
        GameHost.Do("send runeUI SetActive True");
        string attack = "runeUI/RuneList/Tip/RuneEquipGameItem_1";
        Assert.Equal("Lv.1", Label(attack + "/1/level_label"));
        Assert.NotNull(GameHost.Find(attack + "/2/Open_no_Texture"));
        Assert.NotNull(GameHost.Find(attack + "/3/Close_Texture"));
        Assert.EndsWith(":1", Label("runeUI/RuneList/total_level"));
        Assert.True(GameHost.RunUntil(() => Label("runeUI/RuneList/property/propertyItemConList0/label_name") == "攻击"), "worn runes' property not shown");
        Assert.Equal("+10", Label("runeUI/RuneList/property/propertyItemConList0/label_value"));

        // The bag tab: of two runes 101 one is worn, one in the bag; rune 102 is on the defence tab.
        GameHost.Do("send runeUI ButtonClice_2");
        string bag = "runeUI/RuneBag/runeBagGameItemUI_";
        Assert.Equal("攻击符文Lv.1", Label(bag + "1/101/Sprite_names"));
        Assert.EndsWith("1", Label(bag + "1/101/Sprite_nums"));
        GameHost.Do("send runeUI/RuneBag Button_Click_2");
        Assert.Null(GameHost.Find(bag + "1"));
        Assert.Equal("血量符文Lv.1", Label(bag + "2/102/Sprite_names"));
        Assert.Equal("[FFFFFFFF]血量[-]   [00FF00FF]+5%[-]", Label(bag + "2/102/propertyItemConList1/label_name"));

        // Selling it: the popup shows its prices; the server, asked to sell one rune 102, pays in rune coin.
        CqTradeTests.Reply("roleRune.saleRune?str=102,1", "{\"data\":{\"roleMoney\":{\"moneyRune\":650}}}");
        GameHost.Do("send " + bag + "2/102 ButtonClick");
        string sale = "runeUI/SalePopupUI/SalePopupUI";
        Assert.Equal("血量符文    Lv.1", Label(sale + "/nameandlevel_label"));
        Assert.Equal("100", Label(sale + "/soldobtain_num"));
        Assert.Equal("300", Label(sale + "/buydemand_num"));
        GameHost.Do("send " + sale + " ButtonClick_sell");
        Assert.True(GameHost.RunUntil(() => Label("runeUI/gemnum") == "650"), "sale not paid");
        Assert.Contains("roleRune.saleRune", GameHost.Requests);
        Assert.Null(GameHost.Find(sale));
        Assert.NotNull(GameHost.Find(bag + "2/102/textrue_gray"));
        // Buying two of it back (the popup's buy button, wired in the editor): the bag holds both.
        CqTradeTests.Reply("roleRune.buyRune", "{\"data\":{\"roleMoney\":{\"moneyRune\":50},\"addInfoId\":102,\"num\":2,\"roleRune\":{\"runeId\":12,\"runeInfoId\":102,\"num\":2}}}");
        GameHost.Do("send " + bag + "2/102 ButtonClick");
        GameHost.Do("send " + sale + " buyRune 2");
        Assert.True(GameHost.RunUntil(() => Label("runeUI/gemnum") == "50"), "purchase not paid");
        Assert.EndsWith("2", Label(bag + "2/102/Sprite_nums"));

        // The bag's other rune 101 goes into the empty second attack slot; closing the screen saves the slots.
        GameHost.Do("send runeUI ButtonClice_1");
        GameHost.Run(0.2);
        GameHost.Do("send " + attack + "/2 Button_Click");
        GameHost.Do("send runeUI/ChangeunloadPopupUI/ChangeunloadPopupUI/view/ChangeunloadItem/ChangeBagItemUI1 ButtonClick");
        Assert.Equal("Lv.1", Label(attack + "/2/level_label"));
        Assert.EndsWith(":2", Label("runeUI/RuneList/total_level"));
        Assert.Equal("+20", Label("runeUI/RuneList/property/propertyItemConList0/label_value"));
        Assert.Empty(RuneManager._instance.runeBaglist.FindAll(r => r.RuneInfoId == 101));
        Assert.True(CqActivityTests.ConsoleShows("roleRune.saveRuneUse rune1=101|101|-1&rune2=0|-1|-1&", "send runeUI SetActive False"), "slots not saved");
    }

    [Fact]
    public void BulkSaleReopened_SellsTheLevelItShows()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => RuneManager._instance.runeBodylist.Count == 1), "worn runes not read");
        GameHost.Do("send runeUI SetActive True");
        GameHost.Do("send runeUI ButtonClice_2");
        // Level 3 is picked and the popup closed; opened again it shows level 1, and selling sells the level-1 runes.
        string bulk = "runeUI/BulkSalePopupUI/BulkSalePopupUI";
        GameHost.Do("send runeUI/RuneBag Button_Click_4");
        GameHost.Do("send " + bulk + "/view/grid/3 Button_Click");
        GameHost.Do("send " + bulk + " Close_Click");
        GameHost.Do("send runeUI/RuneBag Button_Click_4");
        GameHost.Do("send " + bulk + " bulkSale_Click");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("roleRune.saleRune")), "the level-1 runes not sold");
    }
}
