using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// One refining option. Init loads the cq_info_refining_prop row by id, shows its name and
/// remembers the item id. A click sends "item.refiningEquip" with that item id, or 0 when no
/// equipment was found, and with the option's id as typeId.
/// </summary>
public class Wuqishengjixiangxisingle : MonoBehaviour
{
	public Button shengji;

	public Text xianshi;

	private cq_info_refining_prop myit;

	private int itemid;

	private int _addleveltype;

	private void Start()
	{
		shengji.onClick.AddListener(AddLevelBUT);
		BriraTroHelper.instance.CreateLink(xianshi);
	}

	private void AddLevelBUT()
	{
		refiningEquip(myit.Id);
	}

	public void Init(int id, int itemId)
	{
		// The row is fetched on every Init, so a reused option always shows the id it was last
		// given.
		myit = GameData.getInstance.getTableByID<cq_info_refining_prop>(TABLE_NAME.cq_info_refining_prop, id);
		xianshi.text = myit.Name;
		itemid = itemId;
	}

	public void refiningEquip(int typeId)
	{
		JsonCommand jsonCommand = new JsonCommand("item.refiningEquip");
		jsonCommand.appendParam("itemId", itemid);
		jsonCommand.appendParam("typeId", typeId);
		GameAuxiliary.sendDataWait(jsonCommand, refiningEquip_BlackCall);
	}

	private bool refiningEquip_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			var _data = (data as JsonReceiveData).Data;
		}
		return data.isSuccess();
	}
}
