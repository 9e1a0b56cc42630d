/*
 * Fills a potion picker for one auto-use slot. init takes a slot id and scans the item table for
 * StdMode 20 rows whose ItemValue contains a wanted effect type: type 2 for slots 0 to 2, type 4
 * for slot 3. Matches fill pooled daojuxuanzeYao rows under itemParent, and new rows are made from
 * a prefab when the pool runs short. Each row receives the slot id so its button can store the
 * choice. fuzhi is a separate path that fills the children of parentDaoju from system value lists.
 */
using UnityEngine;
using System.Collections.Generic;
using WW;
using UnityEngine.UI;
using DG.Tweening;

public class daojuxuanze : MonoSingleton<daojuxuanze>
{
    public GameObject parentDaoju;
    [HideInInspector]
    public int itemCurrnetId;
    public cq_info_stditems _cq_info_stditems;
    /// <summary>
    /// Loaded once in Awake; init enumerates it, so Awake must run before init is called.
    /// </summary>
    protected Dictionary<int, IReadSql> allData;

    public Button closeButton;
    public List<GameObject> yaopingItemList;
    public GameObject itemParent;
    /// <summary>
    /// Slot index passed to every row, which uses it to index CQGameVariable.autoYaoList.
    /// </summary>
    private int myDrugId;


    // Use this for initialization
    public void Awake()
    {
        if (closeButton != null) { closeButton.onClick.AddListener(closeButtonInit); }
        allData = GameData.getInstance.getTableAllData<cq_info_stditems>(TABLE_NAME.cq_info_stditems);
    }

     public void init(int itDrugId){
         myDrugId = itDrugId;
        // All pooled rows are hidden first so rows left over from a longer earlier result stay
        // hidden; count then reuses the pool from index 0.
        for (int i = 0; i < yaopingItemList.Count; i++)
        {
            yaopingItemList[i].SetActive(false);
        }
        int count = 0;
        foreach (cq_info_stditems item in allData.Values)
        {
            if (item.StdMode == 20)
            {
                // Slot ids other than 0 to 3 match no branch, so no rows are shown.
                if (itDrugId == 0 || itDrugId == 1 || itDrugId == 2)
                {
                    if (setYaoType(item.ItemValue, 2))
                    {
                        GameObject go = null;
                        if (count < yaopingItemList.Count)
                        {
                            go = yaopingItemList[count];
                        }
                        else
                        {
                            go = GameAuxiliary.getPrefab("Global/ui/seting/daojuxuanzeYao");
                            // New rows are named count+1000; for example, with four pooled rows
                            // the fifth match (count 4) creates a row named "1004".
                            go.name = (count + 1000).ToString();
                            yaopingItemList.Add(go);
                        }
                        RectTransform rt = itemParent.GetComponent<RectTransform>();
                        go.transform.SetParent(rt);
                        go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                        go.gameObject.transform.localScale = new Vector3(1, 1, 1);
                        go.SetActive(true);
                        daojuxuanzeYao xuancon = go.GetComponent<daojuxuanzeYao>();
                        if (xuancon != null)
                        {
                            xuancon.setInit(item, myDrugId);
                        }
                        count++;
                    }


                }
                else if (itDrugId == 3)
                {
                    if (setYaoType(item.ItemValue, 4))
                    {
                        GameObject go = null;
                        if (count < yaopingItemList.Count)
                        {
                            go = yaopingItemList[count];
                        }
                        else
                        {
                            go = GameAuxiliary.getPrefab("Global/ui/seting/daojuxuanzeYao");
                            go.name = (count + 1000).ToString();
                            yaopingItemList.Add(go);
                        }
                        RectTransform rt = itemParent.GetComponent<RectTransform>();
                        go.transform.SetParent(rt);
                        go.gameObject.transform.localPosition = new Vector3(0, 0, 0);
                        go.gameObject.transform.localScale = new Vector3(1, 1, 1);
                        go.SetActive(true);
                        daojuxuanzeYao xuancon = go.GetComponent<daojuxuanzeYao>();
                        if (xuancon != null)
                        {
                            xuancon.setInit(item, myDrugId);
                        }
                        count++;
                    }
                }

            }
        }
    }

    /// <summary>
    /// ItemValue is split into '|' groups, each split into '#' ints, and the second int is compared
    /// with type. Example: "1#2#30|1#4#10" with type 4 fails on [1,2,30] and matches on [1,4,10].
    /// An empty string yields no groups and returns false. Each group must hold at least two
    /// numbers.
    /// </summary>
    public bool setYaoType(string itemValue,int type){
        string[] itemValues = UtilTools.splitStrs(itemValue, '|', System.StringSplitOptions.RemoveEmptyEntries);
        foreach (var itemValue_1 in itemValues)
        {
           int[] itemValue_2 = UtilTools.splitInts(itemValue_1, '#', System.StringSplitOptions.RemoveEmptyEntries);
            if (type == itemValue_2[1]) {
                return true;
            }
        }
        return false;
    }



    /// <summary>
    /// Only deactivates the picker; pooled rows and allData are kept for the next init.
    /// </summary>
    public void closeButtonInit(){
        if(gameObject!=null){
            gameObject.SetActive(false);
        }
    }


	private void ChangeImage(int index)
	{
	}

	/// <summary>
	/// Stores the id and hides the first three children of parentDaoju. Ids 1, 2 and 3 then read
	/// their system value list and show one child per entry. Any other id leaves all three hidden.
	/// Each list must have no more entries than parentDaoju has children.
	/// </summary>
	public void fuzhi(int _itemCurrnetId)
	{
		itemCurrnetId = _itemCurrnetId;
		for (int i = 0; i < 3; i++)
		{
			parentDaoju.transform.GetChild(i).gameObject.SetActive(false);
		}
		if (_itemCurrnetId == 1)
		{
			string[] array = UtilEnum.getSystemValueStrArr("medicinal.healAuto", '|');
			for (int i = 0; i < array.Length; i++)
			{
				parentDaoju.transform.GetChild(i).gameObject.SetActive(true);
				// Each entry is parsed as an item id and looked up in the item table; the last
				// lookup stays in _cq_info_stditems.
				_cq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, int.Parse(array[i]));
				parentDaoju.transform.GetChild(i).GetComponent<daojuxuanzeYao>().Init(_cq_info_stditems.Name, null, null, _cq_info_stditems.Id);
			}
		}
		else if (_itemCurrnetId == 2)
		{
			string[] array = UtilEnum.getSystemValueStrArr("medicinal.magicAuto", '|');
			for (int i = 0; i < array.Length; i++)
			{
				parentDaoju.transform.GetChild(i).gameObject.SetActive(true);
				_cq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, int.Parse(array[i]));
				parentDaoju.transform.GetChild(i).GetComponent<daojuxuanzeYao>().Init(_cq_info_stditems.Name, null, null, _cq_info_stditems.Id);
			}
		}
		else if (_itemCurrnetId == 3)
		{
			string[] array = UtilEnum.getSystemValueStrArr("medicinal.heal1Auto", '|');
			for (int i = 0; i < array.Length; i++)
			{
				parentDaoju.transform.GetChild(i).gameObject.SetActive(true);
				_cq_info_stditems = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, int.Parse(array[i]));
				parentDaoju.transform.GetChild(i).GetComponent<daojuxuanzeYao>().Init(_cq_info_stditems.Name, null, null, _cq_info_stditems.Id);
			}
		}
	}
}
