/*
 * One row in the guild-browsing list, extending applyguild. It shows a guild's name, members over
 * capacity and the deaconName value, and keeps the guild id for its apply button and selection. It
 * also registers that id in CQJoinGuild.AddRoleStr for one-click apply.
 */
using LitJson;
using ShaderCore;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class guildsingle : applyguild
{
    int guildId;
    string desc_xunayan;
    public Button applyBut;

    public override void Start()
    {
        // The apply button is looked up as child 4 before base.Start runs.
        applyBut = transform.GetChild(4).GetComponent<Button>();
        base.Start();
        applyBut.onClick.AddListener(() =>
        {
            MonoSingleton<CQJoinGuild>.Instance.ApplyBUT(guildId);
        });
    }

    public override void Init(object obj)
    {
        JsonData js = obj as JsonData;
        texts[0].text = UtilJson.getStr(js, "guildName");
        guildId = UtilJson.getInt(js, "guildId");
        desc_xunayan = UtilJson.getStr(js, "guildDesc");
        texts[1].text = UtilJson.getInt(js, "count").ToString()+"/"+ UtilJson.getInt(js, "total");
        texts[2].text = UtilJson.getStr(js, "deaconName");

        // Prefixing a pipe lets each id be matched as |id|, so 7 does not match inside 17. With
        // AddRoleStr 17|, the test string |17| lacks |7|, so 7| is appended.
        if (!("|" + MonoSingleton<CQJoinGuild>.Instance.AddRoleStr.ToString()).Contains("|" + guildId.ToString() + "|"))
        {
            MonoSingleton<CQJoinGuild>.Instance.AddRoleStr.Append(guildId.ToString() + "|");
        }
    }

    public override void XuanZhongBut()
    {
        Log.error("单个行会");
        MonoSingleton<CQJoinGuild>.Instance.targetGuildId = guildId;
    }
}
