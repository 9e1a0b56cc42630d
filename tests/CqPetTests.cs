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
    public void TaoistSkillSixCallsThePet_AndTheServersPetAppearsAsTheRolesPet()
    {
        CqTests.EnterMap();
        // The server's answer to the call: the pet, pushed with the reply.
        JsonObject all = JsonNode.Parse(File.ReadAllText(Path.Combine(GameHost.RepoRoot, "stubs/GameServer/replies/cq.json"))).AsObject();
        all["fight.callPet"] = JsonNode.Parse("{\"data\":{\"multiple\":1,\"roleScMax\":20},\"otherResp\":[{\"service\":\"fight.callPetRce\",\"data\":{\"fromRoleId\":1001,"
            + "\"pet\":{\"id\":8001,\"infoId\":101,\"type\":3,\"name\":\"神兽\",\"live\":true,\"point\":{\"xYZ\":\"10|0|12\",\"rXYZ\":\"0|0|0|1\"},\"itAtt\":{\"attFinal\":\"0#300|1#300\"}}}}]}");
        GameHost.Server(all.ToJsonString());
        // The role prefab (not here) carries the Taoist's controller for job 5; the blank prefab carries the base one.
        DS_Rolecontroller ds = CQGameVariable._cqplayer.AddComponent<DS_Rolecontroller>();
        ds.IdSelf = CQGameVariable._cqRoleBase.id;
        // Skill 6 calls the pet: the request to the server, whose push places it.
        ds.callPet(306, 0, ds.transform.position, ds.transform.rotation);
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
