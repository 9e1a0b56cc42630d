/*
 * Collects the player's equipment from CQGameVariable.PropDatas and CQGameVariable.CqEquipsList.
 * It keeps only items whose cq_info_stditems row exists and whose StdMode CQGameSet.isEquip
 * accepts, and shows one pooled strengthenItem entry for each. setStrengthenHaveEmpty stores the
 * chosen item in inTheData and fills three attribute rows; both strengthen requests send that
 * item's Id. A successful reply rebuilds the list and then reports the server's flag as success or
 * failure.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// 装备强化
/// </summary>
public class strengthenCon : MonoBehaviour
{
    /// <summary>
    /// 生成装备列表
    /// </summary>
    public GameObject generateAllItem;

    /// <summary>
    /// 创建装备的数据
    /// </summary>
    public List<GameObject> equipAllList;

    public int allCount = 100;

    /// <summary>
    /// 拥有装备图标
    /// </summary>
    public Image haveEquipIocn;

    /// <summary>
    /// 拥有的强化石
    /// </summary>
    public Text strengthenStoneNum;

    /// <summary>
    /// 强化成功率提示
    /// </summary>
    public Text strengthenSuccessrate;

    /// <summary>
    /// 消耗神力
    /// </summary>
    public Text needGod;

    /// <summary>
    /// 拥有神力
    /// </summary>
    public Text haveGod;

    /// <summary>
    /// 拥有装备属性
    /// </summary>
    public List<Text> shuxingList_1;

    public List<Text> shuxingList_2;

    public List<Text> shuxingList_3;

    /// <summary>
    /// 强化按钮
    /// </summary>
    public Button strengthenButton;
   
    /// <summary>
    /// 强化装备
    /// </summary>
    public List<CQPackData> equipList;

    /// <summary>
    /// Set only by setStrengthenHaveEmpty. Both send methods read its Id, so an item must be chosen
    /// before either request is sent.
    /// </summary>
    private CQPackData inTheData;
    private void Start()
    {
        // Clears the stone, cost and owned texts, leaving only the success-rate label.
        setStrengthenHave();
        
    }
    /// <summary>
    /// 生成所有的装备
    /// </summary>
    public void creAllequip()
    {
        if (equipList != null)
        {
            equipList.Clear();
        }
        
        // The list is rebuilt from scratch on every call, so items gone since the last call drop
        // out. Items from PropDatas come before those from CqEquipsList.
        equipList = new List<CQPackData>();
        //物品表
        foreach (CQPackData packData in CQGameVariable.PropDatas.Values)
        {
            Log.log("装备的id==" + packData.DataID);
            cq_info_stditems tableByID = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, packData.DataID);
            if (tableByID == null || !CQGameSet.isEquip(tableByID.StdMode))
            {
                continue;
            }
            equipList.Add(packData); 
            Log.log("成功添加装备");
        }
        //装备表
        foreach (CQPackData packData in CQGameVariable.CqEquipsList.Values)
        {
            cq_info_stditems tableByID = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, packData.DataID);
            if (tableByID == null || !CQGameSet.isEquip(tableByID.StdMode))
            {
                continue;
            }
            equipList.Add(packData);
            Log.log("成功添加装备");
        }
       
        Log.log("生成所有装备");
        // Pooled entries are hidden first, and only the first equipList.Count are shown again.
        // Extra prefabs are loaded and pooled when the list is longer than the pool.
        for (int i = 0; i < equipAllList.Count; i++)
        {
            equipAllList[i].SetActive(false);
        }
        
        int index = 0;
        for(int i = 0;i < equipList.Count;i++)
        {
            //装备创建
            GameObject creItem = null;
            if (index < equipAllList.Count)
            {
                creItem = equipAllList[index];
            }
            else
            {
                creItem = GameAuxiliary.getPrefab("Global/ui/equipUp/strengthenItem");
                equipAllList.Add(creItem);
            }
            RectTransform targetUI = generateAllItem.GetComponent<RectTransform>();
            creItem.transform.SetParent(targetUI);
            creItem.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            creItem.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            index++;
            creItem.SetActive(true);
        }
        
        // Height is based on the number of equipment items shown.
        setSCrollContetSize(equipList.Count);
    }

    /// <summary>
    /// 强化框初始化
    /// </summary>
    public void setStrengthenHave()
    {
        strengthenStoneNum.text = "";
        strengthenSuccessrate.text = "强化成功率：";
        needGod.text = "";
        haveGod.text = "";
    }
    
    /// <summary>
    /// 设置强化
    /// </summary>
    public void setStrengthenHaveEmpty(CQPackData itStr)
    {
        inTheData = itStr;
        cq_info_stditems tableByID = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, itStr.DataID);
        // Attribute settings come from strengthenprop row 1 whichever item is chosen.
        cq_info_strengthenprop gameSetProp = GameData.getInstance.getTableByID<cq_info_strengthenprop>(TABLE_NAME.cq_info_strengthenprop, 1);

        // OtherAtt is a '|' separated list of ints indexed by attribute type. AddProp entries are
        // '|' separated and each one is split on '#'.
        int[] itOtherAtt = UtilTools.splitInts(itStr.OtherAtt, '|', StringSplitOptions.RemoveEmptyEntries);
        string[] itAttr = UtilTools.splitStrs(gameSetProp.AddProp, '|', StringSplitOptions.RemoveEmptyEntries);
       
        //赋值
        for (int ii = 0; ii < itAttr.Length; ii++)
        {
            //属性,属性值,增加的比例（几倍现有的属性值）
            int[] itShuxing = UtilTools.splitInts(itAttr[ii], '#', StringSplitOptions.RemoveEmptyEntries);
            //添加的属性
            if (ii == 0)
            {
                // The row shows the type's name, the item's current value found by using the type
                // as an index into OtherAtt, and the entry's second number. For example, entry
                // "2#5" shows type 2's name, itOtherAtt[2] and 5. Rows 2 and 3 follow the same
                // pattern, and entries past the third are not shown.
                shuxingList_1[0].text = CQGameSet.setAttTypeName(itShuxing[0]);
                shuxingList_1[1].text = itOtherAtt[itShuxing[0]].ToString();
                shuxingList_1[2].text = itShuxing[1].ToString();
            }
            else if (ii == 1)
            {
                shuxingList_2[0].text = CQGameSet.setAttTypeName(itShuxing[0]);
                shuxingList_2[1].text = itOtherAtt[itShuxing[0]].ToString();
                shuxingList_2[2].text = itShuxing[1].ToString();
            }
            else if (ii == 2)
            {
                shuxingList_3[0].text = CQGameSet.setAttTypeName(itShuxing[0]);
                shuxingList_3[1].text = itOtherAtt[itShuxing[0]].ToString();
                shuxingList_3[2].text = itShuxing[1].ToString();
            }
            
        }
        
    }
    

    /// <summary>
    /// 发送高等级强化
    /// </summary>
    public void sendHighLevelStrength()
    {
        JsonCommand jc = new JsonCommand("role.highLevelStrength");
        //物品id
        jc.appendParam("equipId", inTheData.Id);
        GameAuxiliary.sendDataWait(jc, sendSrtrengthenBrake);
    }
    
    /// <summary>
    /// 发送普通等级强化
    /// </summary>
    public void sendSrtrengthen()
    {
        JsonCommand jc = new JsonCommand("role.lowLevelStrength");
        //物品id
        jc.appendParam("equipId", inTheData.Id);
        GameAuxiliary.sendDataWait(jc, sendSrtrengthenBrake);
    }
    
    /// <summary>
    /// 发送强化信息的回调
    /// </summary>
    public bool sendSrtrengthenBrake(ReceiveData data)
    {
        // creAllequip runs on any successful reply, before the flag is read, so the list is
        // rebuilt whether the strengthen succeeded or failed.
        if (data.isSuccess())
        {
            creAllequip();
            // The reply's "flag" field decides which tip appears.
            if (UtilJson.getBool(((JsonReceiveData)data).Data, "flag"))
            {
                UGUIUtilTips.showTips("强化成功");
            }
            else
            {
                UGUIUtilTips.showTips("强化失败");
            }
            
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 设置滚动框内容高度
    /// </summary>
    /// <param name="countY"></param>
    public void setSCrollContetSize(int countY)
    {
        // Sized like the forging list: 440 wide, with 105 per item plus 10. For example, 3 items
        // gives a height of 325.
        generateAllItem.GetComponent<RectTransform>().sizeDelta = new Vector2(440, 105 * countY + 10);
    }
}
