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
        // What leaving the map (CQFightProLoad.exitGame_BlackCall) resets, so each test logs in afresh.
        GameVariable.isLogion = false;
        CQGameVariable.ClearnAllDic();
        CQGameVariable.isXiaoTui = false;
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
    public void ServerListOffersEveryServer_AClosedOneIsRefused_AndThePickedOneIsUsed()
    {
        Login();
        const string Panel = Root + "/loginPanel/";
        Assert.Equal("一区 烈火", GameHost.Find(Panel + "jihaoTextfuwuqi2").GetComponent<UnityEngine.UI.Text>().text);
        // The list first shows the last server used, then all of them.
        GameHost.Do("click " + Panel + "fuwuqiBut");
        const string List = Panel + "fuquqiListObj/";
        GameHost.Do("click " + List + "oneToTenButton");
        Assert.Contains("三区 火爆", GameHost.Print(List + "severConter"));
        // Server 2 is closed (status 0): a tip, and the choice stays.
        GameHost.Do("click " + List + "severConter/severListItem(Clone)[1]/chooseSever");
        Assert.True(GameHost.RunUntil(() => GameHost.Print("tipsRoot").Contains("该服务器暂未开放")), "no closed-server tip");
        Assert.Equal(1, GameLoadInitial.lastServerId);
        // Server 3 is busy (status 2) and can be picked; the roles are asked for on it.
        GameHost.Do("click " + List + "severConter/severListItem(Clone)[2]/chooseSever");
        Assert.Equal("3号服务器", GameHost.Find(Panel + "jihaoTextfuwuqi").GetComponent<UnityEngine.UI.Text>().text);
        Assert.Null(GameHost.Find(List));
        GameHost.Do("click " + Root + "/_loginBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.getRoleList")), "roles not asked for");
        Assert.Equal(3, GameLoadInitial.lastServerId);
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

    /// <summary>Creates a second role of the given job from the role list (the server lists it at place 2); gives the name sent.</summary>
    internal static CreatRoler CreateRole(int job, out string name)
    {
        ToRoleList();
        GameHost.Do("click " + Root + "/xuanzaPanel/ChuangjianBut");
        CreatRoler roler = GameHost.Find(Root + "/xuanzaPanel/creatObj").GetComponent<CreatRoler>();
        name = roler.nameIn.text;
        GameHost.Do("send " + Root + "/xuanzaPanel/creatObj jobToggle_" + job + " True");
        GameHost.Do("click " + Root + "/xuanzaPanel/creatObj/CreatBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.NumRole == 2), "created role not listed");
        return roler;
    }

    [Fact]
    public void CreateRoleSendsARandomNameFromTheNameTable()
    {
        CreatRoler roler = CreateRole(5, out string name);
        Assert.Equal(2, roler.rolePos);
        Assert.Contains(name.Substring(0, 1), new[] { "李", "王", "张", "赵" });
        Assert.Contains("role.creatRole", GameHost.Requests);
        Assert.Equal("王月如", (string)CQGameVariable.roleListData["roleList"][1]["name"]);
        Assert.False(roler.gameObject.activeSelf);
    }

    internal static void EnterMap()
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
        Assert.True(GameHost.RunUntil(() => CQGameVariable.monsterDic[5001].transform.position.x > 12.5f), "monster did not move");
        // The server stops pushing moves; the client's last request for the monster is answered.
        Reply("role.ping", "{\"data\":{}}");
        Assert.True(GameHost.RunUntil(() => !UtilConnection.waitCommandDic.ContainsKey("fight.getFightObj")), "monster request not answered");
        MonsterBase mon = CQGameVariable.monsterDic[5001];
        Assert.Equal("稻草人", mon.roleName);
        Assert.Equal(80f, mon._cqPropertyBase.dicPro[CQPropertyEnum.HP]);

        // The skill bar screen puts skill 101 on slot 1; its button walks to the monster and strikes until it dies.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.magicplaceDic.ContainsKey(101)), "skills not loaded");
        GameHost.Do("send SkillConNew Init");
        GameHost.Do("click SkillConNew/skill0");
        GameHost.Do("click SkillConNew/jiengxqObj/shezhi");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.configSkill") && !UtilConnection.waitCommandDic.ContainsKey("role.configSkill")), "bar not set");
        GameHost.Do("click ZhuUi/pageskill/Child0");
        // The hits are answered in turn: the first with the monster's new HP, the next with its death (the two
        // answers may be handled in either order).
        Assert.True(GameHost.RunUntil(() => mon.isdead && mon._cqPropertyBase.dicPro[CQPropertyEnum.currentHP] == 30f), "monster not hit and killed");
        Assert.True(GameHost.Requests.Count(r => r == "fight.roleAcHit") >= 2);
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

    [Fact]
    public void EnteringTheMapLoadsWornEquipmentBagItemsAndGroundDrops()
    {
        EnterMap();
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000) != null && CQGameVariable.PropDatas.ContainsKey(90002)
            && CQGameVariable.allItemDropDic.ContainsKey(70001)), "items not loaded");
        Assert.Equal("木剑", UtilJsonData.getCqEquips(1000).InfoData.Name);
        Assert.Equal(5, CQGameVariable.PropDatas[90002].Num);
        Assert.Equal("金创药(小)", CQGameVariable.PropDatas[90002].InfoData.Name);
        // The drop lies on the ground where the server put it, as a CQItem in the map's pool.
        CQItemData drop = CQGameVariable.allItemDropDic[70001];
        Assert.NotNull(drop.Self.GetComponent<CQItem>());
        Assert.Equal(new Vector3(12f, 0.25f, 11f), drop.Self.transform.position);
        Assert.Contains("role.getAllEquip", GameHost.Requests);
        Assert.Contains("mon.getMapItem", GameHost.Requests);
    }

    [Fact]
    public void PkModeButtonStepsThroughTheFiveModesAndTellsTheServer()
    {
        EnterMap();
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("fight.getAttackType")));
        GameHost.Run(0.5);
        Assert.Equal(AttackType.heping, CQGameVariable._cqAttacType);
        GameHost.Do("click ZhuUi/attackButton");
        Assert.Equal(AttackType.zudui, CQGameVariable._cqAttacType);
        Assert.Equal("组队", GameHost.Find("ZhuUi/attackText").GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("fight.attackType")), "mode not sent");
        for (int i = 0; i < 3; i++) GameHost.Do("click ZhuUi/attackButton");
        Assert.Equal(AttackType.gongji, CQGameVariable._cqAttacType);
        GameHost.Do("click ZhuUi/attackButton");
        Assert.Equal(AttackType.heping, CQGameVariable._cqAttacType);
        Assert.Equal("和平", GameHost.Find("ZhuUi/attackText").GetComponent<UnityEngine.UI.Text>().text);
    }

    [Fact]
    public void LostPingsShowTheNetworkDialogAndCancelGoesBackToLogin()
    {
        EnterMap();
        float keep = CQGameVariable.timeDiaoXian;
        CQGameVariable.timeDiaoXian = 2; // the client's "no ping answer" limit, 60 s by default
        try
        {
            // The server stops answering the pings with success.
            Reply("role.ping", "{\"code\":101,\"data\":{}}");
            Assert.True(GameHost.RunUntil(() => NetTanKuang.instance.isShowing()), "no network dialog");
            Assert.Equal("网络错误，请检查网络", NetTanKuang.instance.conText.text);
            GameHost.Do("click NetTanKuang/onclikBut");
            Assert.True(GameHost.RunUntil(() => NetTanKuang.instance.conText.text.StartsWith("连接服务器失败")), "no retry question");
            GameHost.Do("click NetTanKuang/onclikBut");
            Assert.True(GameHost.RunUntil(() => SceneManager.GetActiveScene().name == "Login"), "not back to login");
        }
        finally
        {
            CQGameVariable.timeDiaoXian = keep;
            Reply("role.ping", "{\"data\":{}}");
        }
    }
}
