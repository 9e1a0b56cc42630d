using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: the Taoist's pet call and the pickup tab of the settings window in the map scene, through the client's
/// own classes and the server stand-in (replies in stubs/GameServer/replies/cq.json).
/// </summary>
public class CqPetTests
{
    [Fact]
    public void ACreatedTaoistsSkillSixCallsThePet_AndTheServersPetAppearsAsTheRolesPet()
    {
        CqTests.CreateRole(5, out _);
        // The server keeps the new Taoist's skills: the pet call (306) learned and on bar slot 6.
        Reply("role.getSkillCon", "{\"data\":{\"roleSkill\":{\"skillPlace\":\"306#1\",\"skillSet\":\"0|0|0|0|0|306\"}}}");
        GameHost.Do("send GameLoadInitial/xuanzaPanel xuanzhe_2");
        GameHost.Do("click GameLoadInitial/xuanzaPanel/LoginJinRuBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable._cqplayerCon != null && CQGameVariable.magicConDic.ContainsValue(306)), "map not entered");
        // The role prefab holds no controller: the Taoist's is added for job 5.
        Assert.IsType<DS_Rolecontroller>(CQGameVariable._cqplayerCon);
        // The sixth bar button calls the pet: the request to the server, whose push (cq.json) places it.
        GameHost.Do("click ZhuUi/pageskill/Child5");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.petDic.ContainsKey(8001)), "pet not spawned");
        Assert.Contains("fight.callPet", GameHost.Requests);
        Assert.IsType<PetChar>(CQGameVariable.petDic[8001]);
        Assert.Equal(8001, CQGameVariable.petDicFrom[1001]);
        Assert.Same(CQGameVariable._cqplayer, ((PetChar)CQGameVariable.petDic[8001]).zhurenObj);
    }

    [Fact]
    public void PickupTabSetsTheFilter_ClosingSendsIt_AndTheStickWalksOntoADropThatIsPickedUp()
    {
        CqTests.EnterMap();
        // role.roleLogin carries the filter "1#0#0|1#1#1|1#2#0": pickup off, row 1 (quality 1) on, row 2 off; the map
        // asks for it again (item.getPickup).
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.getPickup") && !UtilConnection.waitCommandDic.ContainsKey("item.getPickup")), "filter not asked for");
        const string Tab = "AutoSeting/shiquObj/";
        GameHost.Do("click AutoSeting/shiQuBut");
        Assert.False(GameHost.Find(Tab + "pickEquipOpen").GetComponent<UnityEngine.UI.Toggle>().isOn);
        Assert.True(GameHost.Find(Tab + "0").GetComponent<UnityEngine.UI.Toggle>().isOn);
        Assert.False(GameHost.Find(Tab + "1").GetComponent<UnityEngine.UI.Toggle>().isOn);
        GameHost.Do("click " + Tab + "pickEquipOpen");
        GameHost.Do("click " + Tab + "1");
        GameHost.Do("click AutoSeting/closeBut");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.setPickup")), "filter not sent");
        Assert.Equal("1#0#1|1#1#1|1#2#1", CQGameVariable.equipstr);

        // The potion (quality 1) lies at 12,11; the hero stands at 10,10 and walks there with the stick held.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.allItemDropDic.ContainsKey(70001)), "drop not shown");
        GameHost.Do("stick ETCJoystick 2 1");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("mon.pickItem")), "drop not picked up");
        GameHost.Do("stick ETCJoystick 0 0");
        Assert.True(CQGameVariable._cqplayer.transform.position.x > 11f);
    }

    /// <summary>The replies file with one service's reply replaced (what the server answers from now on).</summary>
    static void Reply(string service, string replyJson)
    {
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all[service] = JsonNode.Parse(replyJson);
        GameHost.Server(all.ToJsonString());
    }
}
