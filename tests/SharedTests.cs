using UnityEngine;
using WW;
using Xunit;

/// <summary>
/// The shared layer as the clients join it: the HTTP connection and its reply dispatcher against the
/// server stand-in.
/// </summary>
public class SharedTests
{
    /// <summary>
    /// A fresh engine and the connections the clients open to the server stand-in, which answers
    /// with these replies: HTTP (GameInit.initConnect) and the TCP socket the CQ map traffic uses
    /// (GameInit.initSocketConnect, to the address of GameLoadInitial.newServerIp/newServerPort).
    /// </summary>
    static void Connect(string replies)
    {
        GameHost.Server(replies);
        EngineHost.Reset();
        UtilConnection.waitCommandDic.Clear();
        GameInit.initConnect("http://127.0.0.1:8080/armyMain/json", 8000);
        GameLoadInitial.newServerIp = "127.0.0.1";
        GameLoadInitial.newServerPort = 8081;
        GameInit.initSocketConnect();
    }

    /// <summary>Sends a command (type 2: HTTP, 1: socket) and runs frames until its callback has run.</summary>
    static ReceiveData SendAndWait(JsonCommand command, int type, System.Action whenCalled = null)
    {
        ReceiveData got = null;
        UtilConnection.sendDataWait(command, data =>
        {
            got = data;
            if (whenCalled != null) whenCalled();
            return true;
        }, type);
        Assert.True(GameHost.RunUntil(() => got != null), "no callback for " + command.Service);
        return got;
    }

    [Fact]
    public void FightReply_OverTheSocket_ReachesTheQuaviraHandler_ThenTheCallback()
    {
        Connect(@"{""fight.usdRecItem"": {""data"": {""endTime"": 1700000000000, ""reliveRingCold"": 1800000}}}");
        CQGameVariable.isfuhuojiezhi = false;
        bool usedWhenCalled = false;

        ReceiveData got = SendAndWait(new JsonCommand("fight.usdRecItem"), 1, () => usedWhenCalled = CQGameVariable.isfuhuojiezhi);

        Assert.True(got.isSuccess());
        Assert.True(usedWhenCalled);
        Assert.Equal(1800000, CQGameVariable.isfuhuoleng2);
        Assert.Equal(1700000000000, CQGameVariable.isfuhuoleng);
        Assert.True(GameHost.RunUntil(() => GameHost.Print().Contains("冷却时间30分钟"), 3));
    }

    /// <summary>
    /// user.loginUserByPlatType has a handler in the CQ (WW.UserCommandHandler) and in the COC client
    /// (UserCommandHandlerCOC); with the order the COC client sets at its start, the COC one runs and
    /// applies the user.
    /// </summary>
    [Fact]
    public void CocReply_OverHttp_ReachesTheCocHandler_ThenTheCallback()
    {
        string[] before = JsonDispatcher.handlerSuffixes;
        try
        {
            JsonDispatcher.handlerSuffixes = new string[] { "COC", "" };
            Connect(@"{""user.loginUserByPlatType"": {""data"": {""user"": {""userId"": 7001, ""platformType"": 1, ""platformUserId"": ""p-7001""}}}}");
            GameVariable.getPlayer().UserID = 0;
            int userWhenCalled = 0;

            SendAndWait(new JsonCommand("user.loginUserByPlatType"), 2, () => userWhenCalled = GameVariable.getPlayer().UserID);

            Assert.Equal(7001, userWhenCalled);
            Assert.Equal("p-7001", GameVariable.getPlayer().PlatformID);
        }
        finally
        {
            JsonDispatcher.handlerSuffixes = before;
        }
    }

    /// <summary>A reply that no handler has a method for still reaches its callback, after the replies with it.</summary>
    [Fact]
    public void ReplyWithoutAHandler_StillReachesTheCallback()
    {
        Connect(@"{""army.noSuchReply"": {""data"": {}, ""otherResp"": [{""service"": ""user.linkMainServer"", ""code"": 100, ""data"": {""token"": ""after""}}]}}");
        GameVariable.playerToken = null;

        SendAndWait(new JsonCommand("army.noSuchReply"), 2);

        Assert.Equal("after", GameVariable.playerToken);
    }

    [Fact]
    public void OtherReplies_AreHandledInOrder_BeforeTheCallback()
    {
        Connect(@"{""fight.usdRecItem"": {""data"": {""endTime"": 1, ""reliveRingCold"": 60000}, ""otherResp"": [
            {""service"": ""user.linkMainServer"", ""code"": 100, ""data"": {""token"": ""first""}},
            {""service"": ""user.linkMainServer"", ""code"": 100, ""data"": {""token"": ""second""}}]}}");
        GameVariable.playerToken = null;
        string tokenWhenCalled = null;

        SendAndWait(new JsonCommand("fight.usdRecItem"), 2, () => tokenWhenCalled = GameVariable.playerToken);

        Assert.Equal("second", tokenWhenCalled);
    }
}
