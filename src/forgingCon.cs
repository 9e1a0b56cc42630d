/*
 * Lists every row of the cq_info_forge table as a selectable forging entry and sends
 * role.forgeEquip for the row the player picks. Entries come from the pooled equipAllList, which
 * grows with newly loaded forgingItem prefabs when the table has more rows than pooled objects.
 * Each entry's forgingItemCon reports a click through setCoseEquipAttribute, which stores the row
 * in myForge. A successful forge shows a tip and rebuilds the list.
 */
using System;
using System.Collections.Generic;
using WW;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 装备打造
/// </summary>
public class forgingCon : MonoBehaviour
{
    /// <summary>
    /// 选中装备的图标
    /// </summary>
    public Image choseEquipIcon;

    /// <summary>
    /// 选中装备的属性描述
    /// </summary>
    public Text shuxing_1;
    public Text shuxing_2;
    public Text shuxing_3;

    /// <summary>
    /// 生成装备列表
    /// </summary>
    public GameObject generateAllItem;
    
    /// <summary>
    /// 创建装备的数据
    /// </summary>
    public List<GameObject> equipAllList;

    /// <summary>
    /// 打造按钮
    /// </summary>
    public Button forgingButton;

    /// <summary>
    /// 所需要的材料
    /// </summary>
    public List<GameObject> scinceList;

    public GameObject scinceItem;

    public Dropdown myDropdown;

    public Toggle teshu;

    public bool specialBool;

    public Text needNum;

    public Text haveNum;

    public int allCount = 6;

    private cq_info_forge myForge;

    public Dictionary<int,IReadSql> all;
    private void Start()
    {
        forgingButton.onClick.AddListener(forgingButtoninit);
        // specialBool takes the teshu component's enabled state, not its isOn value. Later changes
        // to the toggle are only logged by teshuinit.
        specialBool = teshu.enabled;
        WW.Log.log("specialBool初始化" + specialBool.ToString());
        teshu.onValueChanged.AddListener(teshuinit);
        init();
    }

    public void init()
    {
        creAllequip();
    }

    private void teshuinit(bool arg0)
    {
        WW.Log.log("是否点击特殊说明" + arg0.ToString());
    }

    public void setCoseEquipAttribute(cq_info_forge itForge)
    {
        myForge = itForge;
    }

    public void initDrop()
    {
        // Only logs a category for dropdown values 0, 1 and 2; any other value logs nothing more.
        WW.Log.log("点击下拉列表"+myDropdown.value);
        if (myDropdown.value == 0)
        {
            WW.Log.log("选中武器");
        }
        else if (myDropdown.value == 1){
            WW.Log.log("选中服饰");
        } 
        else if (myDropdown.value == 2)  {
            WW.Log.log("选中首饰");
        }
    }

    /// <summary>
    /// 生成所有的装备
    /// </summary>
    public void creAllequip()
    {
        all = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_forge);
        WW.Log.log("生成所有装备");
        // All pooled entries are hidden first, so entries beyond the table's row count stay hidden
        // after a rebuild.
        for (int i = 0; i < equipAllList.Count; i++)
        {
            equipAllList[i].SetActive(false);
        }

        // index follows dictionary enumeration order, so the n-th row reuses pooled entry n. For
        // example, with 4 pooled objects and 6 rows, rows 5 and 6 get newly loaded prefabs
        // appended to the pool.
        int index = 0;
        foreach(KeyValuePair<int,IReadSql> a in all)
        {
            GameObject creItem = null;
            cq_info_forge it_forge = (cq_info_forge)a.Value;
            if (index < equipAllList.Count)
            {
                creItem = equipAllList[index];
            }
            else
            {
                creItem = GameAuxiliary.getPrefab("Global/ui/equipUp/forgingItem");
                equipAllList.Add(creItem);
            }

            RectTransform targetUI = generateAllItem.GetComponent<RectTransform>();
            // After reparenting, each entry is reset to local position zero and scale one, so a
            // freshly loaded prefab matches the reused ones.
            creItem.transform.SetParent(targetUI);
            creItem.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            creItem.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            forgingItemCon item = creItem.GetComponent<forgingItemCon>();
            if (item != null)
            {
                item.init(index, it_forge);
            }
            index++;
            creItem.SetActive(true);
        }
        // Height uses the larger of allCount and the number of rows built, so with allCount 6
        // the content is at least 105 * 6 + 10 = 640 high and grows with the table size.
        setSCrollContetSize(Mathf.Max(allCount, index));
    }
    
    public void forgingButtoninit()
    {
        WW.Log.log("点击打造按钮");
        // Nothing is sent until an entry has been clicked and myForge has been set.
        if (myForge != null)
        {
            sendForging();
        }
    }
    /// <summary>
    /// 发送服打造信息
    /// </summary>
    public void sendForging()
    {
        JsonCommand jc = new JsonCommand("role.forgeEquip");
        // Only the selected row's Id goes to the server.
        jc.appendParam("forgeId", myForge.Id);
        GameAuxiliary.sendDataWait(jc, sendForgeEquipBrake);
    }

    /// <summary>
    /// 发送服打造信息的回调
    /// </summary>
    public bool sendForgeEquipBrake(ReceiveData data)
    {
        if (data.isSuccess())
        {
            UGUIUtilTips.showTips("锻造成功");
            creAllequip();
        }
        return data.isSuccess();
    }

    /// <summary>
    /// 设置装备属性为空
    /// </summary>
    public void setCoseReuipEmpty()
    {
        shuxing_1.text = "装备属性1";
        shuxing_2.text = "装备属性2";
        shuxing_3.text = "装备属性3";
    }

    /// <summary>
    /// 设置滚动框内容高度
    /// </summary>
    /// <param name="countY"></param>
    public void setSCrollContetSize(int countY)
    {
        // Width is fixed at 440 and each row adds 105 to the height. For example, 8 rows gives 105
        // * 8 + 10 = 850.
        generateAllItem.GetComponent<RectTransform>().sizeDelta = new Vector2(440, 105 * countY + 10);
    }
}
