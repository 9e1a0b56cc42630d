using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using WW;
using Xunit;

/// <summary>
/// The CQ client, part 1: the bag, warehouse, equipment and skill screens the HUD opens in the map scene, through the
/// client's own classes and the server stand-in (replies in stubs/GameServer/replies/cq.json). The screens'
/// scripts are scene roots (their prefabs are not here); editor-wired buttons are driven with "send".
/// </summary>
public class CqBagTests
{
    const string Bag = "propertyParentCon/itSingItem/independCommonBackPack(Clone)/pagingParent0/";

    /// <summary>The slot showing this item on the first tab of a bag (the HUD's unless given).</summary>
    static string Slot(int itemId, string bag = Bag)
    {
        independCommonBackPack pack = GameHost.Find(bag.TrimEnd('/')).transform.parent.GetComponent<independCommonBackPack>();
        return bag + (1000 + pack.packGoodsDic.Keys.ToList().IndexOf(itemId));
    }

    static string Text(string path) { return GameHost.Find(path).GetComponent<Text>().text; }

    /// <summary>The item details, which the bag shows under its details parent.</summary>
    const string Details = "propertyParentCon/itSingItem/independCommonBackPack(Clone)/packDetailsParent/packDetails/";

    [Fact]
    public void BagFromTheHud_UseDiscard_AndWarehouseBothWays()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(90003)), "items not loaded");
        // The map's own bag request goes out a second after entry; one reply is awaited per service.
        GameHost.Run(1.5);
        Assert.True(GameHost.RunUntil(() => !UtilConnection.waitCommandDic.ContainsKey("role.getAllItem")), "bag request not answered");
        GameHost.Do("click ZhuUi/miniPack");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("propertyParentCon/packBack") != null), "bag not opened");
        Assert.Equal(propDetailsEnumType.propDetailsPack, CQGameVariable.itPropDetailsEnumType);
        Assert.Equal("5", Text(Slot(90002) + "/propNum"));

        GameHost.Do("click " + Slot(90002) + "/dataButton");
        Assert.Contains("金创药(小)", Text(Details + "nameText"));
        // A usable item shows use and discard, not wear.
        Assert.NotNull(GameHost.Find(Details + "useButtonList0"));
        Assert.Null(GameHost.Find(Details + "useButtonList1"));
        GameHost.Do("click " + Details + "useButtonList0");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas[90002].Num == 4), "item not used");
        Assert.Equal("4", Text(Slot(90002) + "/propNum"));

        // Each action closes the details; the next click on a slot shows them again.
        Assert.Null(GameHost.Find(Details));
        GameHost.Do("click " + Slot(90002) + "/dataButton");
        GameHost.Do("click " + Details + "useButtonList2");
        Assert.True(GameHost.RunUntil(() => !CQGameVariable.PropDatas.ContainsKey(90002)), "item not discarded");
        Assert.Contains("role.discardItem", GameHost.Requests);
        Assert.False(UnityEngine.Object.FindObjectOfType<independCommonBackPack>().packGoodsDic.ContainsKey(90002));

        // The warehouse, from the bag tab's button: its list, then an item out to the bag and one of its own bag into it.
        GameHost.Do("click attributeCon/toggle_2");
        GameHost.Do("click attributeCon/toggleGameList1/carryWarehouseButton");
        const string House = "attributeCon/warehouse/warehouse/";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(House + "pagingParent/1000/dataView") != null), "warehouse not listed");
        Assert.Equal("2", Text(House + "pagingParent/1000/propNum"));
        GameHost.Do("click " + House + "pagingParent/1000/dataButton");
        GameHost.Do("click " + Details + "useButtonList4");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.PropDatas.ContainsKey(80001) && !CQGameVariable.allWareItems.ContainsKey(80001)), "not moved to the bag");
        Assert.Equal("2", Text(Slot(80001) + "/propNum"));
        GameHost.Do("click " + Slot(90003, House + "independCommonBackPack/pagingParent0/") + "/dataButton");
        GameHost.Do("click " + Details + "useButtonList3");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.allWareItems.ContainsKey(90003) && !CQGameVariable.PropDatas.ContainsKey(90003)), "not moved to the warehouse");
        Assert.Contains("role.moveToWare", GameHost.Requests);
        Assert.NotNull(GameHost.Find(House + "pagingParent/1000/dataView"));
    }

    [Fact]
    public void CharacterScreenShowsTheWornWeapon_TakeItOff_AndWearOneFromTheBag()
    {
        CqTests.EnterMap();
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000) != null && CQGameVariable.PropDatas.ContainsKey(90003)), "items not loaded");
        // The map's own bag request goes out a second after entry; one reply is awaited per service.
        GameHost.Run(1.5);
        Assert.True(GameHost.RunUntil(() => !UtilConnection.waitCommandDic.ContainsKey("role.getAllItem")), "bag request not answered");
        // The bag button opens the character screen with the bag, whose details panel the worn items use.
        GameHost.Do("click ZhuUi/miniPack");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("propertyParentCon/charback") != null && GameHost.Find(Details.Substring(0, Details.IndexOf("packDetailsParent"))) != null), "character screen not opened");
        Assert.Equal("12级", Text("attributeCon/playerLevel"));
        Assert.Equal("战士", Text("attributeCon/playerType"));
        // Slot 4 of the equipment screen is the weapon place (1000).
        const string Weapon = "propertyParentCon/charback/equipGameCon/euuipItemPosList4/1004/xueDingButton";
        Assert.True(GameHost.RunUntil(() => GameHost.Find(Weapon) != null), "worn weapon not shown");

        GameHost.Do("click " + Weapon);
        Assert.Contains("木剑", Text(Details + "nameText"));
        GameHost.Do("click " + Details + "useButtonList5");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000) == null && CQGameVariable.PropDatas.ContainsKey(90001)), "not taken off");
        Assert.Contains("role.offEquip", GameHost.Requests);
        Assert.Null(GameHost.Find(Weapon));

        // The map's own bag request goes out a second after entry; one reply is awaited per service.
        GameHost.Run(1.5);
        Assert.True(GameHost.RunUntil(() => !UtilConnection.waitCommandDic.ContainsKey("role.getAllItem")), "bag request not answered");
        GameHost.Do("click ZhuUi/miniPack");
        Assert.True(GameHost.RunUntil(() => GameHost.Find("propertyParentCon/packBack") != null), "bag not opened");
        GameHost.Do("click " + Slot(90003) + "/dataButton");
        GameHost.Do("click " + Details + "useButtonList1");
        Assert.True(GameHost.RunUntil(() => UtilJsonData.getCqEquips(1000) != null && UtilJsonData.getCqEquips(1000).Id == 90003), "not worn");
        Assert.False(CQGameVariable.PropDatas.ContainsKey(90003));
        Assert.NotNull(GameHost.Find(Weapon));
    }

    [Fact]
    public void SkillScreenLearns_ConfiguresTheBar_AndTheFourSkillUpgradeRaisesTheLevel()
    {
        CqTests.EnterMap();
        // The role's skills come with the map entry (role.getSkillCon).
        Assert.True(GameHost.RunUntil(() => CQGameVariable.magicplaceDic.ContainsKey(101)), "skills not loaded");
        GameHost.Do("send ZhuUi JiNengBUT");
        const string Panel = "ZhuUi/view/skill(Clone)";
        GameHost.Do("click " + Panel + "/chengyuanParent/skillchengyuan(Clone)/xuanzhongbut");
        Assert.Equal("基本剑术", Text(Panel + "/skillName"));
        Assert.Equal("1", Text(Panel + "/levelt"));
        GameHost.Do("send " + Panel + " learnSkill");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.learnSkill")), "learn not sent");

        // The skill bar screen: the skill's details, then "set" puts it on bar slot 1.
        GameHost.Do("send SkillConNew Init");
        GameHost.Do("click SkillConNew/skill0");
        Assert.Equal("设置", Text("SkillConNew/jiengxqObj/butText"));
        GameHost.Do("click SkillConNew/jiengxqObj/shezhi");
        Assert.True(GameHost.RunUntil(() => GameHost.Requests.Contains("role.configSkill")), "configuration not sent");
        Assert.Equal(101, CQGameVariable.magicConDic[1]);
        Assert.Equal("101|", CQGameVariable.tempSkillCon);

        // The exchange window's "4级技能" tab shows the level-4 upgrades; tile 1 (table row 1): a warrior with
        // 500 ingots of 100, level 12 of 10, the skill at level 1.
        GameHost.Do("click duihuancon/4级技能");
        const string Four = "duihuancon/ViewList4";
        Assert.NotNull(GameHost.Find(Four + "/Content/Child0/1"));
        GameHost.Do("send " + Four + " ItemeEvent " + Four + "/Content/Child0/1");
        Assert.True(GameHost.RunUntil(() => CQGameVariable.magicplaceDic[101].Level == 4), "skill not raised");
        Assert.Contains("item.fourSkill", GameHost.Requests);
    }
}
