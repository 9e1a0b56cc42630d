/*
 * Fills one row of a ranking list. Given a zero-based cell index, it reads that entry from the
 * list chosen by CQGameVariable.rankConType and writes rank, job, name, guild and value into five
 * labels, coloring the top three rows. The active list must hold at least idx+1 entries, since the
 * index is used directly.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
//排行榜蛋壳
public class ScrollIndexCallback1 : MonoBehaviour
{
    public Text Label_paihang, Label_name, Label_guild, Label_level, Label_job;
    /// <summary>
    /// Negative indices are ignored, and the cell object is renamed to the index string, e.g. "7".
    /// </summary>
    private void ScrollCellIndex(int idx)
    {
        if (idx < 0)
        {
            return;
        }
        string name = idx.ToString();
        this.gameObject.name = name;
        // Each branch passes the same fields from a different list; a rankConType outside 1 to 3
        // only renames the cell and leaves the labels as they were.
        if (CQGameVariable.rankConType == 1)
        {
            SetValue(idx,
                CQGameVariable.TeamLevelRkDataList[idx].Job,
                CQGameVariable.TeamLevelRkDataList[idx].Name,
                CQGameVariable.TeamLevelRkDataList[idx].GongHuiName,
                CQGameVariable.TeamLevelRkDataList[idx].GongHuiId,
                CQGameVariable.TeamLevelRkDataList[idx].TopValues);
        }
        else if (CQGameVariable.rankConType == 2)
        {
            SetValue(idx,
                CQGameVariable.TeamGuildRkDataList[idx].Job,
                CQGameVariable.TeamGuildRkDataList[idx].Name,
                CQGameVariable.TeamGuildRkDataList[idx].GongHuiName,
                CQGameVariable.TeamGuildRkDataList[idx].GongHuiId,
                CQGameVariable.TeamGuildRkDataList[idx].TopValues);
        }
        else if (CQGameVariable.rankConType == 3)
        {
            SetValue(idx,
                CQGameVariable.TeamGuildfightRkData[idx].Job,
                CQGameVariable.TeamGuildfightRkData[idx].Name,
                CQGameVariable.TeamGuildfightRkData[idx].GongHuiName,
                CQGameVariable.TeamGuildfightRkData[idx].GongHuiId,
                CQGameVariable.TeamGuildfightRkData[idx].TopValues);
        }
    }

    public void SetValue(int index, int jobType,string name, string guildname, int guildid, int level)
    {
        // The shown rank is one-based, so idx 0 becomes "1", and this shifted value also picks the
        // color below.
        index += 1;
        Label_paihang.text = index.ToString();
        //jobType
        string tempStr = "";
        // Job codes come in pairs, and any code outside 1 to 6 leaves the job label empty.
        if (jobType == 1 || jobType == 2)
        {
            tempStr = "战士";
        }
        else if (jobType == 5 || jobType == 6)
        {
            tempStr = "道士";
        }
        else if (jobType == 3 || jobType == 4)
        {
            tempStr = "法师";
        }
        Label_job.text = tempStr;
        Label_name.text = name;
        // A guild id of 0 shows the no-guild text even when a guild name is present.
        if (guildid == 0) {
            Label_guild.text = "无公会";
        }
        else
        {
            Label_guild.text = guildname;
        }  
        Label_level.text = level.ToString();
        // Ranks 1, 2 and 3 get Red2, Blue and Green, and every later rank is White; for example
        // idx 3 gives rank 4 in white.
        if (index == 1)
        {
            SetLabel_2(WW.colorType.Red2);
        }
        else if (index == 2)
        {
            SetLabel_2(WW.colorType.Blue);
        }
        else if (index == 3)
        {
            SetLabel_2(WW.colorType.Green);
        }
        else
        {
            SetLabel_2(WW.colorType.White);
        }
    }

    public void SetLabel(WW.colorType itcolorType)
    {
        Label_paihang.text = WW.GameColor.getQualityColorsStringLable(itcolorType);
        Label_name.text = WW.GameColor.getQualityColorsStringLable(itcolorType);
        Label_guild.text = WW.GameColor.getQualityColorsStringLable(itcolorType);
        Label_level.text = WW.GameColor.getQualityColorsStringLable(itcolorType);
        Label_job.text = WW.GameColor.getQualityColorsStringLable(itcolorType);
    }

    /// <summary>
    /// Applies one color to all five labels, so a row is colored as a whole.
    /// </summary>
    public void SetLabel_2(WW.colorType itcolorType)
    {
        Label_paihang.color  = WW.GameColor.getColor(itcolorType);
        Label_name.color = WW.GameColor.getColor(itcolorType);
        Label_guild.color = WW.GameColor.getColor(itcolorType);
        Label_level.color = WW.GameColor.getColor(itcolorType);
        Label_job.color = WW.GameColor.getColor(itcolorType);
    }
}
