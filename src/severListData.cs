/*
 * Holds server-list state for other code to fill and read: id lists, two single server ids and a
 * list of per-server entries, each behind a get/set property with no checks. The lists stay null
 * until a caller assigns them.
 */
using System.Collections.Generic;
using UnityEngine;
public class severListData : MonoBehaviour

{
    private List<int> mySeverIdList;

    private List<int> recommendList;

    private int endSeverlId;

    private int choiceSeverId;

    public List<int> MySeverIdList { get => mySeverIdList; set => mySeverIdList = value; }
    public List<int> RecommendList { get => recommendList; set => recommendList = value; }
    public int EndSeverlId { get => endSeverlId; set => endSeverlId = value; }
    public int ChoiceSeverId { get => choiceSeverId; set => choiceSeverId = value; }
    public List<severItemData> SeverItemDataList { get => severItemDataList; set => severItemDataList = value; }

    private List<severItemData> severItemDataList;

}
