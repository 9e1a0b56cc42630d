using System.IO;
using System.Text.Json.Nodes;
using UnityEngine;
using UnityEngine.SceneManagement;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: the Taoist's pet call and the pickup filter screen in the map scene, through the client's
/// own classes and the server stand-in (replies in stubs/GameServer/replies/cq.json).
/// </summary>
public class CqPetTests
{
    [Fact]
    public void ACreatedTaoistsSkillSixCallsThePet_AndTheServersPetAppearsAsTheRolesPet()
    {
        CqTests.CreateRole(5, out _);
        GameHost.Do("send GameLoadInitial/xuanzaPanel xuanzhe_2");
        GameHost.Do("click GameLoadInitial/xuanzaPanel/LoginJinRuBut");
        Assert.True(GameHost.RunUntil(() => CQGameVariable._cqplayerCon != null), "map not entered");
        // The role prefab holds no controller: the Taoist's is added for job 5.
        Assert.IsType<DS_Rolecontroller>(CQGameVariable._cqplayerCon);
        // Skill 6 calls the pet: the request to the server, whose push (cq.json) places it.
        GameHost.Do("send 1001 AcSkill6");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.petDic.ContainsKey(8001)), "pet not spawned");
        Assert.Contains("fight.callPet", GameHost.Requests);
        Assert.IsType<PetChar>(CQGameVariable.petDic[8001]);
        Assert.Equal(8001, CQGameVariable.petDicFrom[1001]);
        Assert.Same(CQGameVariable._cqplayer, ((PetChar)CQGameVariable.petDic[8001]).zhurenObj);
    }

    [Fact]
    public void PickupScreenShowsTheServersFilter_AndClosingItSendsTheEditedFilter()
    {
        CqTests.EnterMap();
        // role.inMap carries the filter "1#0#0|1#1#1|1#2#0": pickup off, row 1 on, row 2 off.
        Assert.True(GameHost.RunUntil(() => CQGameVariable.equipst.Count == 3), "filter not read");
        GameHost.Do("send pickup OnEnable"); // the screen opens
        Assert.False(GameHost.Find("pickup/pickEquipOpen").GetComponent<UnityEngine.UI.Toggle>().isOn);
        Assert.True(GameHost.Find("pickup/pickEquipToggleList0").GetComponent<UnityEngine.UI.Toggle>().isOn);
        GameHost.Do("click pickup/pickEquipOpen");
        GameHost.Do("send pickup OnDisable"); // the screen closes
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("item.setPickup")), "filter not sent");
        Assert.Equal("1#0#1|1#1#1|1#2#0", CQGameVariable.equipstr);
    }
}
