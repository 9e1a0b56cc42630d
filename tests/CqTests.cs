using System.Linq;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: from the Login scene (account login, server list, roles) into the map scene
/// (hero, monsters pushed by the server) through the client's own classes and the server stand-in
/// (replies in stubs/GameServer/replies/cq.json).
/// </summary>
public class CqTests
{
    const string Root = "GameLoadInitial";

    static void Login()
    {
        GameHost.ServerFile("stubs/GameServer/replies/cq.json");
        GameHost.Load("Login");
        GameObject denglu = GameHost.Find(Root + "/dengluPanel");
        GameHost.Do("type " + Root + "/userText tester");
        GameHost.Do("click " + Root + "/dengluBut");
        // The server-list reply hides the account panel and shows the server panel.
        Assert.True(GameHost.RunUntil(() => !denglu.activeSelf), "server panel not shown");
        Assert.True(GameHost.Find(Root + "/loginPanel").activeSelf);
    }

    static void ToRoleList()
    {
        Login();
        GameHost.Do("click " + Root + "/_loginBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.getRoleList") && CQ_BeginGame.instace._roleDataJiChuA != null
            && CQ_BeginGame.instace._roleDataJiChuA.name == "李逍遥"), "role list not received");
    }

    [Fact]
    public void AccountLoginListsServersAndShowsTheServerPanel()
    {
        Login();
        Assert.Contains("user.checkVesion", GameHost.Requests);
        Assert.Contains("user.loginUserByPlatType", GameHost.Requests);
        Assert.Contains("user.getGameServer", GameHost.Requests);
        Assert.Equal("tok-1", GameVariable.token);
        Assert.Equal(7, GameVariable.UseId);
        Assert.Equal(1, GameLoadInitial.lastServerId);
        Assert.Equal("一区 烈火", GameLoadInitial.serverDic[1].Name);
    }

    [Fact]
    public void ServerNotOpenIsRefusedWithATip()
    {
        Login();
        GameLoadInitial.lastServerId = 2; // status 0 in the list
        int before = GameHost.Requests.Count;
        GameHost.Do("click " + Root + "/_loginBut");
        GameHost.Run(0.5);
        Assert.DoesNotContain("role.getRoleList", GameHost.Requests.Skip(before));
        Assert.Contains("该服务器暂未开放", GameHost.Print());
        GameLoadInitial.lastServerId = 1;
    }

    [Fact]
    public void RoleListThenEnterLoadsTheMapSceneAndStartsThePing()
    {
        ToRoleList();
        Assert.Equal("李逍遥", CQ_BeginGame.instace._roleDataJiChuA.name);
        Assert.Equal(1, CQGameVariable.NumRole);
        GameHost.Do("send " + Root + "/xuanzaPanel xuanzhe_1");
        GameHost.Do("click " + Root + "/xuanzaPanel/LoginJinRuBut");
        Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "map1" && CQGameVariable._cqplayer != null), "map not entered");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.ping")), "no ping");
        Assert.Equal(1001, CQGameVariable._cqRoleBase.id);
        Assert.Equal("1001", CQGameVariable._cqplayer.name);
    }

    [Fact]
    public void CreateRoleSendsARandomNameFromTheNameTable()
    {
        ToRoleList();
        GameHost.Do("click " + Root + "/xuanzaPanel/ChuangjianBut");
        GameObject creat = GameHost.Find(Root + "/xuanzaPanel/creatObj");
        Assert.True(creat.activeSelf);
        CreatRoler roler = creat.GetComponent<CreatRoler>();
        Assert.Equal(2, roler.rolePos);
        string name = roler.nameIn.text;
        Assert.Contains(name.Substring(0, 1), new[] { "李", "王", "张", "赵" });
        GameHost.Do("send " + Root + "/xuanzaPanel/creatObj jobToggle_4 True");
        GameHost.Do("click " + Root + "/xuanzaPanel/creatObj/CreatBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.NumRole == 2), "created role not listed");
        Assert.Contains("role.creatRole", GameHost.Requests);
        Assert.Equal("王月如", (string)CQGameVariable.roleListData["roleList"][1]["name"]);
        Assert.False(creat.activeSelf);
    }

    static void EnterMap()
    {
        ToRoleList();
        GameHost.Do("send " + Root + "/xuanzaPanel xuanzhe_1");
        GameHost.Do("click " + Root + "/xuanzaPanel/LoginJinRuBut");
        Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "map1" && CQGameVariable._cqplayerCon != null), "map not entered");
    }

    [Fact]
    public void MonsterPushedByTheServerAppearsMovesTakesHitsAndDies()
    {
        EnterMap();
        // The pings' replies carry a move of monster 5001; the client asks for the unknown monster
        // (fight.getFightObj) and the server's answer spawns it.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.monsterDic.ContainsKey(5001)), "monster not spawned");
        Assert.Contains("fight.getFightObj", GameHost.Requests);
        MonsterBase mon = CQGameVariable.monsterDic[5001];
        Assert.Equal("稻草人", mon.roleName);
        Assert.Equal(80f, mon._cqPropertyBase.dicPro[CQPropertyEnum.HP]);
        Assert.True(GameHost.RunUntil(() => mon.transform.position.x > 12.5f), "monster did not move");

        CQGameVariable._cqplayerCon.roleAcHit(1, 5001);
        Assert.True(GameHost.RunUntil(() => mon.isdead), "monster not killed");
        Assert.Contains("fight.roleAcHit", GameHost.Requests);
        Assert.Equal(30f, mon._cqPropertyBase.dicPro[CQPropertyEnum.currentHP]);
        // Two seconds after death it goes back to the pool and out of the map's monster list.
        Assert.True(GameHost.RunUntil(() => !CQGameVariable.monsterDic.ContainsKey(5001) || CQGameVariable.monsterDic[5001] != mon, 4), "dead monster kept");
        Assert.False(mon.gameObject.activeSelf);
    }

    /// <summary>The replies file with one service's reply replaced (what the server answers from now on).</summary>
    static void Reply(string service, string replyJson)
    {
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service] = JsonNode.Parse(replyJson);
        GameHost.Server(all.ToJsonString());
    }

    [Fact]
    public void KilledRoleSeesWhoKilledItAndIsLoggedOutByTheLowHpSetting()
    {
        EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.monsterDic.ContainsKey(5001)), "monster not spawned");
        // The next ping's reply carries the server's push: the monster killed the role.
        Reply("role.ping", "{\"data\":{},\"otherResp\":[{\"service\":\"fight.dead\",\"data\":{\"id\":1001,\"typeId\":1,\"fromRoleId\":5001}}]}");
        RoleController hero = CQGameVariable._cqplayerCon;
        GameObject dead = mainInterface.Instance._deadUI;
        Assert.True(GameHost.RunUntil(() => hero.isdead), "role not killed");
        Assert.True(dead.activeSelf);
        Assert.Equal("您被<color=#fff799>稻草人</color>杀死了！！！！", dead.transform.GetChild(2).GetComponent<UnityEngine.UI.Text>().text);
        // Entering at full HP armed the "leave below 10% HP" slot, so at 0 HP the client leaves the map.
        Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "Login"), "not logged out");
        Assert.Contains("role.exitGame", GameHost.Requests);
        Reply("role.ping", "{\"data\":{}}");
    }
}
