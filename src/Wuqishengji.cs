using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// Weapon-refining panel with two views. singleObj lists one "wuqishengjisingle" row for each
/// cq_info_refining entry. xiangxiObj shows the detail options for the row that was clicked. Each
/// row gets this component, so it can switch the views and so the detail view can come back here.
/// InitText and InitText2 set the same texts; the detail view calls InitText2 when it opens and
/// InitText when it returns.
/// </summary>
public class Wuqishengji : MonoBehaviour
{
	public Text tiletext;

	public Text wuqitext;

	public Text Tishitext;

	public Transform parentCon;

	public GameObject xiangxiObj;

	/// <summary>
	/// List view shown by default; rows hide it while the detail view is open.
	/// </summary>
	public GameObject singleObj;

	[HideInInspector]
	private int addlevelType;

	private Dictionary<int, IReadSql> allData = new Dictionary<int, IReadSql>();

	private GameObject go;

	private void Awake()
	{
	}

	private void OnEnable()
	{
	}

	private void Start()
	{
		// AddlevelType is only logged in Init and plays no part in which rows are built.
		AddlevelType = 7;
		Init();
		InitText();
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

	public void InitText()
	{
		tiletext.text = BriraTroHelper.instance.getLanegerById(100201);
		Tishitext.text = BriraTroHelper.instance.getLanegerById(100203);
		// Slot 1000 is queried each time, so the weapon name shown reflects whatever is equipped
		// at the moment of the call.
		if (UtilJsonData.getCqEquips(1000) != null)
		{
			wuqitext.text = BriraTroHelper.instance.getLanegerById(100202) + UtilJsonData.getCqEquips(1000).ItemName;
		}
		else
		{
			// With nothing equipped, only the label from 100202 is shown, with no name appended.
			wuqitext.text = BriraTroHelper.instance.getLanegerById(100202);
		}
	}

	public void InitText2()
	{
		tiletext.text = BriraTroHelper.instance.getLanegerById(100201);
		Tishitext.text = BriraTroHelper.instance.getLanegerById(100203);
		if (UtilJsonData.getCqEquips(1000) != null)
		{
			wuqitext.text = BriraTroHelper.instance.getLanegerById(100202) + UtilJsonData.getCqEquips(1000).ItemName;
		}
		else
		{
			wuqitext.text = BriraTroHelper.instance.getLanegerById(100202);
		}
	}

	private void Init()
	{
		allData = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_refining);
		foreach (cq_info_refining value in allData.Values)
		{
			WW.Log.error(addlevelType);
			go = GameAuxiliary.getPrefabItem("wuqishengjisingle");
			go.transform.SetParent(parentCon);
			// Passing this lets each row reach xiangxiObj, singleObj and the text refresh methods.
			go.GetComponent<Wuqishengjisingle>().Init(value, this);
			go.transform.localScale = Vector3.one;
		}
	}

	public void closeBUT()
	{
		base.transform.parent.gameObject.SetActive(value: false);
		base.gameObject.SetActive(value: false);
	}
}
