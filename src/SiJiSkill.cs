/*
 * On Start, fills parentCon with one "sijijinengsingle" row for each cq_info_magic_levelfour entry
 * and sets the panel title. Init first sets the title from text 100001, but Start then overwrites
 * it with 100101 once Init returns, so 100101 is what stays. AddlevelType is set to 7 and is only
 * logged here. closeBUT hides the panel together with its parent.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class SiJiSkill : MonoBehaviour
{
	public Text tiletext;

	private int indexLange = 100005;

	private int findId = 1;

	public Transform parentCon;

	[HideInInspector]
	private int addlevelType;

	private Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();

	private GameObject go;

	private void Start()
	{
		WW.Log.log(indexLange);
		WW.Log.log(findId);
		WW.Log.error("进来");
		AddlevelType = 7;
		// Rows are created once, in Start; reopening the panel does not rebuild them.
		Init();
		tiletext.text = BriraTroHelper.instance.getLanegerById(100101);
	}

	public int AddlevelType
	{
		get
		{
			return addlevelType;
		}
		set
		{
			addlevelType = value;
		}
	}

	private void Init()
	{
		tiletext.text = BriraTroHelper.instance.getLanegerById(100001);
		allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_magic_levelfour);
		foreach (cq_info_magic_levelfour value in allData.Values)
		{
			WW.Log.error(addlevelType);
			go = GameAuxiliary.getPrefabItem("sijijinengsingle");
			go.transform.SetParent(parentCon);
			go.GetComponent<SiJiSkillSingle>().Init(value);
			go.transform.localScale = Vector3.one;
		}
	}

	public void closeBUT()
	{
		base.transform.parent.gameObject.SetActive(value: false);
		base.gameObject.SetActive(value: false);
	}
}
