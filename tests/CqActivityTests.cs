using System.Text.Json.Nodes;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 2 (rest): chat tabs, private chat and item links, the guild leader's screens,
/// and the reward, siege and boss/exp-map screens of the map scene, through the client's own classes
/// and the server stand-in (stubs/GameServer/replies/cq.json). Screens are scene roots of map1 or
/// panels of them (stubs/Player/scenes.txt); buttons the editor wired are driven with "send".
/// </summary>
public class CqActivityTests
{
    /// <summary>Runs the player's lines, then frames, with the console (the game's log and the server
    /// stand-in's request lines) captured until it holds the text.</summary>
    internal static bool ConsoleShows(string text, params string[] lines)
    {
        System.IO.TextWriter old = System.Console.Out;
        var sw = new System.IO.StringWriter();
        System.Console.SetOut(System.IO.TextWriter.Synchronized(sw));
        try
        {
            foreach (string line in lines) GameHost.Do(line);
            return GameHost.RunUntil(() => sw.ToString().Contains(text));
        }
        finally { System.Console.SetOut(old); }
    }

    [Fact]
    public void PrivateChatSendsAnItemLinkWholeToTheChosenContact()
    {
        CqTests.EnterMap();
        const string Friend = "friendCon/scrollGame/content/0", Chat = "ZhuUi/view/chat(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Friend) != null && CQGameVariable.PropDatas.ContainsKey(90003)), "friends and bag not loaded");
        GameHost.Run(0.1); // the row's Start wires its button
        // The friend's private chat button opens the chat on the private tab with the friend as a contact.
        GameHost.Do("click " + Friend);
        GameHost.Do("click friendCon/privateChatButton");
        Assert.Equal(5, GameHost.Find(Chat).GetComponent<chatCon>().chatTypeCount);
        Assert.True(GameHost.Find(Chat + "/chatTypeScreen4").activeSelf);
        Assert.Null(GameHost.Find(Chat + "/chatTypeScreen1"));
        Assert.Equal("Azure", GameHost.Find(Chat + "/chatTypeScreen4/itPrivateParent/201/nameText").GetComponent<Text>().text);
        // The contact's head is chosen (no dialogue yet), then an item of the chat's bag goes into the input.
        GameHost.Do("click " + Chat + "/chatTypeScreen4/itPrivateParent/201/selfButton");
        GameHost.Do("click " + Chat + "/openBackButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Chat + "/backPackChat/itemPar/1001/dataView") != null), "chat bag not filled");
        GameHost.Do("send " + Chat + "/backPackChat/itemPar/1001 onThisButton");
        // The server gets the whole "[-id#name]" token, sent to the chosen contact, and pushes her answer.
        Reply("role.roleChat?channel=5", "{\"data\":{},\"otherResp\":[{\"service\":\"role.roleChatRce\",\"data\":{\"channel\":5,\"roleId\":201,\"roleName\":\"Azure\",\"job\":1,\"contend\":\"nice sword\",\"attach\":\"\"}}]}");
        Assert.True(ConsoleShows("role.roleChat channel=5&targetId=201&contend=[-90003#铁剑]&",
            "click " + Chat + "/chatSendInput/creButton"), "link not sent whole");
        Assert.Equal("[-90003#铁剑]", UtilJsonCommandData.getPrivateDialogueList(201)[0].Contend);
        // The open conversation shows one's own line and hers.
        const string Row = Chat + "/chatTypeScreen4/viewScroll/content/liatianPrivateItem(Clone)";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row + "[1]") != null), "answer not shown");
        Assert.Equal("李逍遥", GameHost.Find(Row + "[0]/nameText").GetComponent<Text>().text);
        Assert.Equal("[-90003#铁剑]", GameHost.Find(Row + "[0]/textCon").GetComponent<InlineText>().text);
        Assert.Equal("Azure", GameHost.Find(Row + "[1]/nameText").GetComponent<Text>().text);
        Assert.Equal("nice sword", GameHost.Find(Row + "[1]/textCon").GetComponent<InlineText>().text);

        // The link tracker counts five links of one item as the limit.
        for (int i = 0; i < 5; i++) GameHost.Do("send sendEquiptext AddEquip 木剑 3000001");
        Assert.True(ConsoleShows("不可以输入", "type sendEquiptext/inputChat [木剑][木剑][木剑][木剑][木剑]"), "five links not counted");
    }

    /// <summary>The replies file with one service's reply replaced (what the server answers from now on).</summary>
    static void Reply(string service, string replyJson)
    {
        JsonObject all = JsonNode.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service] = JsonNode.Parse(replyJson);
        GameHost.Server(all.ToJsonString());
    }

    [Fact]
    public void GuildCreate_Members_KickOne_AgreeAnApply_AndTheLog()
    {
        CqTests.EnterMap();
        const string Guild = "ZhuUi/guildPanel", Members = Guild + "/chengyuanObj";
        // The guild log lists the server's events with the event table's texts.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("CQLogPanel").Contains("李逍遥将Azure踢出行会")), "log not shown");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData != null), "guild not received");
        // The role has left Dawn since: the guild window's own request finds no guild, and the guild
        // button then opens the join screen.
        string dawn = JsonNode.Parse(System.IO.File.ReadAllText(System.IO.Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json")))["guild.getGuildInfo"].ToJsonString();
        Reply("guild.getGuildInfo", "{\"code\":101,\"data\":{}}");
        GameHost.Do("click ZhuUi/guildBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData == null), "guild not dropped");
        GameHost.Do("click " + Guild + "/closeBut");
        GameHost.Do("click ZhuUi/guildBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("ZhuUi/jiaruhanghui") != null), "join screen not shown");
        // Creating a guild from the join screen stores it and opens the guild window (the server now
        // answers with the new guild).
        Reply("guild.getGuildInfo", dawn.Replace("Dawn", "Blaze"));
        GameHost.Do("click ZhuUi/jiaruhanghui/establishGuildButton");
        GameHost.Do("type ZhuUi/jiaruhanghui/establishGuildGame/creatInput Blaze");
        GameHost.Do("click ZhuUi/jiaruhanghui/establishGuildGame/creatBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData != null && CQGameVariable.myCQGuildData.Guild_name == "Blaze"), "guild not created");
        Assert.Null(GameHost.Find("ZhuUi/jiaruhanghui"));
        Assert.True(GameHost.Find(Guild).activeSelf);
        Assert.Equal("Blaze", GameHost.Find("ZhuUi/guildNameText").GetComponent<Text>().text);

        // The members tab lists the members; the leader sees the apply tab.
        GameHost.Do("click " + Guild + "/But1");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Members + "/zaixianNum").GetComponent<Text>().text == "2/50"), "members not listed");
        Transform rows = GameHost.Find(Members + "/chengyuanParent").transform;
        Assert.Equal("Azure", rows.GetChild(1).GetComponent<chengyuanguild>().texts[0].text);
        Assert.True(GameHost.Find(Guild + "/But2").activeSelf);

        // The leader picks Azure and kicks him: the server's list leaves him out.
        GameHost.Run(0.1); // the rows' Start wires their buttons
        GameHost.Do("click " + Members + "/chengyuanParent/" + rows.GetChild(1).name + "/xuanzhongBut");
        GameHost.Do("click " + Members + "/chengyuan/tirenBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Members + "/zaixianNum").GetComponent<Text>().text == "1/50"), "member not kicked");
        Assert.Contains("guild.kickOffGuild", GameHost.Requests);
        Assert.False(UtilJsonCommandData.haveGuildRole(201));

        // The apply tab lists Ember's request; agreeing on his row adds him to the members.
        GameHost.Do("click " + Guild + "/But2");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Guild + "/shenqingObj/chengyuanParent/applyguild(Clone)") != null), "applies not listed");
        Assert.Equal("Ember", GameHost.Find(Guild + "/shenqingObj/chengyuanParent/applyguild(Clone)").GetComponent<applyguild>().texts[0].text);
        GameHost.Do("click " + Guild + "/shenqingObj/chengyuanParent/applyguild(Clone)/applyButton");
        Assert.True(GameHost.RunUntil(() => UtilJsonCommandData.haveGuildRole(202)), "apply not agreed");
    }

    [Fact]
    public void GuildCreateForm_SendsTheNameAndTheChosenEmblem()
    {
        CqTests.EnterMap();
        const string Form = "ZhuUi/guildPanel/chuangjianObj";
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCQGuildData != null), "guild not received");
        GameHost.Do("click ZhuUi/guildBut");
        GameHost.Do("type " + Form + "/mingchengInput Blaze");
        // The chosen emblem is the last one under tujiparent (the scene's emblem "e").
        Assert.True(ConsoleShows("guild.createGuild guild_name=Blaze&pic=e&", "click " + Form + "/createBut"), "guild not asked for");
    }

    [Fact]
    public void LevelRewardTab_ListsPlacesLeft_ClaimsByLevel_AndMarksTheClaim()
    {
        CqTests.EnterMap();
        const string Row = "chongzhifulicon/ViewList1/Content/Child0/";
        GameHost.Do("click chongzhifulicon/等级礼包");
        Assert.True(GameHost.Find("chongzhifulicon/ViewList1").activeSelf);
        // The server's counts: 37 of the 100 places of the level-10 gift are gone; nothing claimed yet.
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row + "0/lavenum") != null
            && GameHost.Find(Row + "0/lavenum").GetComponent<Text>().text == "当前还剩下:63个"), "places not shown");
        Assert.Contains("acti.viewActivityNum", GameHost.Requests);
        Assert.Contains("等级满10级", GameHost.Find(Row + "0/des_1").GetComponent<Text>().text);
        // Level 12: the level-30 gift is refused, the level-10 one claimed.
        GameHost.Do("click " + Row + "1/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("您的等级不足!")), "level not checked");
        GameHost.Do("click " + Row + "0/button");
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Row + "0/receiveok") != null), "claim not marked");
        Assert.Contains("acti.rewardActivity", GameHost.Requests);
        Assert.Null(GameHost.Find(Row + "0/button"));
        Assert.Equal("当前还剩下:62个", GameHost.Find(Row + "0/lavenum").GetComponent<Text>().text);
    }

    [Fact]
    public void SiegeInfo_ApplyingToAttackPaysAndShowsTheRewardButton_AndTheAttackList()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.myCityInfoData != null && CQGameVariable.myCQGuildData != null), "siege data not received");
        Assert.Equal("每日20:00:00-21:00:00", GameHost.Find("shabakCon/infoGame/openTimeText").GetComponent<Text>().text);
        // Not applied yet: apply, see the price (100 of the role's 10000 gold), confirm.
        GameHost.Do("click shabakCon/infoGame/allayAttackButton");
        Assert.Equal("申请攻城需要花费<color=#66ff33>100</color>元宝", GameHost.Find("shabakCon/allayAttackCostText").GetComponent<Text>().text);
        GameHost.Do("click shabakCon/allayAttackQurding");
        // The server lists the role's guild (7) as applied: the reward button replaces the apply one.
        Assert.True(GameHost.RunUntil(() => GameHost.Find("shabakCon/infoGame/receiveButton") != null), "apply not shown");
        Assert.Contains("acti.shabaApply", GameHost.Requests);
        Assert.Null(GameHost.Find("shabakCon/infoGame/allayAttackButton"));
        Assert.Null(GameHost.Find("shabakCon/allayAttackView"));

        GameHost.Do("click shabakCon/listToggle");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("shabakCon/listGame").Contains("Night")), "attack list not shown");
        Assert.Null(GameHost.Find("shabakCon/infoGame"));
    }

    [Fact]
    public void ExpMapList_EntersTheMap_WhereStayingEarnsExp()
    {
        CqTests.EnterMap();
        // The normal-map tab lists map row 1 with its boss; its enter button teleports (level 10 needed).
        Assert.Contains("稻草人", GameHost.Find("daguaicon/Content_1/1/bosstitle").GetComponent<Text>().text);
        GameHost.Do("click daguaicon/Content_1/1/btns");
        Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "map2" && CQGameVariable._cqplayerCon != null), "map not entered");
        Assert.Contains("fight.teleporMap", GameHost.Requests);
        // The exp map asks for exp every second and shows what it got in the map's chat lines.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("mainViewChatCon").Contains("已获得 120 点经验值")), "no exp line");
        Assert.Contains("fight.addRoleExp", GameHost.Requests);
    }

    [Fact]
    public void LoginNotices_FillTheNoticeBoard_WhenTheRoleLogsIntoAMapOtherThan1()
    {
        // A fresh start has no notices; the role of the account "wanderer" stands on map 2.
        CQGameVariable.isFirst = false;
        CQGameVariable.noticeDataList.Clear();
        GameVariable.isLogion = false;
        CQGameVariable.ClearnAllDic();
        GameHost.ServerFile("stubs/GameServer/replies/cq.json");
        GameHost.Load("Login");
        GameObject denglu = GameHost.Find("GameLoadInitial/dengluPanel");
        GameHost.Do("type GameLoadInitial/userText wanderer");
        GameHost.Do("click GameLoadInitial/dengluBut");
        Assert.True(GameHost.RunUntil(() => !denglu.activeSelf), "server panel not shown");
        GameHost.Do("click GameLoadInitial/_loginBut");
        Assert.True(GameHost.RunUntil(() => CQ_BeginGame.instace._roleDataJiChuA != null), "role list not received");
        GameHost.Do("send GameLoadInitial/xuanzaPanel xuanzhe_1");
        GameHost.Do("click GameLoadInitial/xuanzaPanel/LoginJinRuBut");

        // The two notices of acti.getLoginNotice: two tabs, the first open with its lines, the rest hidden.
        bool shown = GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "map2" && noticeShowcon.Instance != null
            && noticeShowcon.Instance.titleimg.text == "开服公告");
        Assert.True(shown, "notice board not shown");
        Assert.Contains("acti.getLoginNotice", GameHost.Requests);
        noticeShowcon board = noticeShowcon.Instance;
        Assert.Equal("维护公告", board.tipbtnlist[1].transform.GetChild(1).GetComponent<Text>().text);
        Assert.Equal("欢迎来到新服\n每日20点攻城", board.ViewList[0].GetComponent<noticeScrollViewcon>().des.text);
        Assert.True(board.ViewList[0].activeSelf && !board.ViewList[1].activeSelf && !board.tipbtnlist[2].gameObject.activeSelf);
        GameHost.Do("click MainUI/mainInterface/view/notice(Clone)/1");
        Assert.Equal("维护公告", board.titleimg.text);
        Assert.True(board.ViewList[1].activeSelf && !board.ViewList[0].activeSelf);
    }

    [Fact]
    public void WishTree_ShowsThePearlsHeld_AndRefusesAWishWithoutTenPearls()
    {
        CqTests.EnterMap();
        GameHost.Do("click duihuancon/许愿树");
        Assert.True(GameHost.Find("duihuancon/ViewList5").activeSelf);
        Assert.Contains("当前黑珍珠:", GameHost.Print("duihuancon"));
        // Activity 3's one row: 1000 gold for ten pearls (item 82), of which the role holds none.
        const string Row = "duihuancon/ViewList5/Content/Child0/0/";
        Assert.Contains("1000元宝", GameHost.Find(Row + "des_1").GetComponent<Text>().text);
        GameHost.Do("click " + Row + "button");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("您没有10颗黑珍珠")), "wish not refused");
        Assert.DoesNotContain("acti.rewardActivity", GameHost.Requests);
    }
}
