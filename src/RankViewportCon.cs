/*
 * Sets the cell count of the LoopScrollRect on this object from the ranking list chosen by
 * CQGameVariable.rankConType, then refills from the first cell. The count is taken once in Start,
 * and initData, which rankShowCon also calls on a tab change, reuses it.
 */
using UnityEngine;
using WW;

//排行榜数据收集
public class RankViewportCon : MonoBehaviour
{
    /// <summary>
    /// Stays -1 when the chosen list is null.
    /// </summary>
    public int totalCount = -1;//数量
    void Start()
    {
        if (CQGameVariable.rankConType == 1)
        {
            if (CQGameVariable.TeamLevelRkDataList != null)
            {
                totalCount = CQGameVariable.TeamLevelRkDataList.Count;
            }
        }
        else if (CQGameVariable.rankConType == 2)
        {
            if (CQGameVariable.TeamGuildRkDataList != null)
            {
                totalCount = CQGameVariable.TeamGuildRkDataList.Count;
            }
        }
        else
        {
            if (CQGameVariable.TeamGuildfightRkData != null)
            {
                totalCount = CQGameVariable.TeamGuildfightRkData.Count;
            }
        }

        initData();
    }

    public void initData() {
        UnityEngine.UI.LoopScrollRect LoopScrollRect = GetComponent<UnityEngine.UI.LoopScrollRect>();
        LoopScrollRect.totalCount = totalCount;
        LoopScrollRect.RefillCells(0);
    }
}
