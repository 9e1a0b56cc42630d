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

    [Fact]
    public void ChatSendsOnTheWorldChannel_ShowsPushedMessages_AndLinksAnItem()
    {
        CqTests.EnterMap();
        GameHost.Do("send ZhuUi chatButtonInit");
        Assert.NotNull(UnityEngine.Object.FindObjectOfType<chatCon>());
        GameHost.Do("send liaotian setChatTypeCount 2");
        GameHost.Do("send liaotian creLiaotian hello");
        // The server answers the send with the world echo and a system notice (role.roleChatRce).
        Assert.True(GameHost.RunUntil(() => UtilJsonCommandData.getChatDialogueList(1) != null), "no pushed message");
        Assert.Equal("hello world", UtilJsonCommandData.getChatDialogueList(2)[0].Contend);
        Assert.Equal(2, CQGameVariable.noticeChatList.Count);
        GameHost.Do("send liaotianItemCon ScrollCellIndex 0");
        Assert.Equal("系统", Text("liaotianItemCon/nameText"));
        Assert.Equal("server notice", GameHost.Find("liaotianItemCon/textCon").GetComponent<InlineText>().text);

        // An item put into the input is sent as a link token "[-id#name]".
        GameHost.Do("send liaotian addhzuangbei 木剑 3000001");
        Assert.Equal("[木剑]", GameHost.Find("liaotian/inputChat").GetComponent<InputField>().text);
        int before = GameHost.Requests.FindAll(s => s == "role.roleChat").Count;
        GameHost.Do("click liaotian/creButton");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.FindAll(s => s == "role.roleChat").Count == before + 1), "item not sent");
        Assert.Equal("", GameHost.Find("liaotian/inputChat").GetComponent<InputField>().text);
    }

    [Fact]
    public void MailListReadTakeGoodsAndDeleteMany()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas.Count == 2), "mail list not received");
        Assert.True(GameHost.Find("friendMallCon/getButton").activeSelf);
        GameHost.Do("send mailItemCon ScrollCellIndex 0");
        Assert.Equal("Welcome gift", Text("0/titlelabel"));
        GameHost.Do("click 0/thisButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas[1].IsRead == 0), "mail not read");
        Assert.Contains("role.readMail", GameHost.Requests);
        Assert.Equal("发件人:系统", Text("particulars/addresserText"));
        Assert.Equal("A gift for a new hero", Text("particulars/content"));
        // A mail with goods shows the claim button, not the delete one.
        Assert.True(GameHost.Find("particulars/acquireButton").activeSelf);
        Assert.Null(GameHost.Find("particulars/deleteButton"));

        GameHost.Do("click particulars/acquireButton");
        Assert.True(GameHost.RunUntil(() => !CQGameVariable.MailDatas.ContainsKey(1)), "goods not taken");
        GameHost.Do("click friendMallCon/delButton");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.MailDatas.Count == 0), "read mail not deleted");
        Assert.Contains("role.batchDelMail", GameHost.Requests);
        Assert.Equal("无邮件！", Text("friendMallCon/noMaillabel"));
    }

    [Fact]
    public void FriendsListThenDeleteOne()
    {
        CqTests.EnterMap();
        GameHost.Do("send friendCon sendViewFriends");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.friendDataScrllList.Count == 1), "friend list not shown");
        GameHost.Do("send friendItemCon ScrollCellIndex 0");
        Assert.Equal("Azure", Text("0/nameText"));
        Assert.Equal("30", Text("0/levelText"));
        GameHost.Do("send 0 thisButton");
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
        GameHost.Do("send CQGuildXinXi Init");
        Assert.Equal("Dawn", Text("CQGuildXinXi/guildName"));
        Assert.Equal("2/50", Text("CQGuildXinXi/numberText"));
        Assert.Equal("李逍遥", Text("CQGuildXinXi/huizhangName"));
        // The role is the member whose position is 1.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.getSelfGuildRolePos() == "会长"), "not the leader");

        GameHost.Do("send CQJoinGuild getApplyGuild");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.getGuildList.Count == 1), "guild list not received");
        GameHost.Do("send CQJoinGuild applyJoin 7");
        // No guild in the reply: the request waits for the leader's approval.
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("需要批准")), "no approval tip");
        Assert.Null(CQGameVariable.myCQGuildData);
    }

    [Fact]
    public void RankListAndNobilityTitles()
    {
        CqTests.EnterMap();
        GameHost.Do("send rankShowCon sendGetLevelRank 0");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.TeamLevelRkDataList != null && CQGameVariable.TeamLevelRkDataList.Count == 2), "rank list not received");
        Assert.Equal("Tester", CQGameVariable.TeamLevelRkDataList[0].Name);
        Assert.Equal(40, CQGameVariable.TeamLevelRkDataList[0].TopValues);
        GameHost.Do("send rankShowCon toggleButton true");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("rankShowCon/ViewportList0").Contains("Azure")), "rank rows not shown");

        GameHost.Do("send governmentCon sendGover");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("governmentCon").Contains("公爵 声望第一")), "nobility not shown");
        Assert.Contains("Azure", GameHost.Print("governmentCon"));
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
        GameHost.Do("send " + View + "/signInParent/signInDayItem(Clone) sendConfirm");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.mySignInData.CurrentSignIn), "not signed in");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("签到成功!")), "no sign-in tip");
    }

    [Fact]
    public void RunesReadTheRuneTables_AndTheRolesRunesFromTheServer()
    {
        CqTests.EnterMap();
        RuneManager runes = RuneManager._instance;
        // The worn runes (roleRune.getRoleRuneUse: rune 1 in the first layout) leave the bag.
        Assert.True(GameHost.RunUntil(() => runes.runeBodylist.Count == 1), "worn runes not read");
        Assert.Equal(3, runes.runeDict.Count);
        Assert.Contains(1, runes.AllAttackpsIdList);
        Assert.Contains(2, runes.AllDefensepsIdList);
        // Property codes 1-9 are flat values, 101-109 their percent variants.
        Assert.Equal(new[] { RuneType.Hp, RuneType.HpPercent }, runes.runeDict[2].RuneTypeArray);
        Assert.Equal("血量", runes.getRuneType((int)runes.runeDict[2].RuneTypeArray[1]));
        Assert.Equal(1, runes.runeBodylist[0].RuneInfoId);
        // Two of rune 1 owned, one worn: one stays in the bag.
        Assert.Equal(1, runes.runeRolelist.Find(r => r.RuneInfoId == 1).Num);
        Assert.Equal(2, runes.runeRolelist.Count);
    }
}
