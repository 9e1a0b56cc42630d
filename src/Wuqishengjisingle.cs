using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// One weapon-refining row. Init stores the owning panel and the refining entry, and looks up the
/// id of the equipment in that entry's slot, using 0 when the slot is empty. A click swaps the
/// panel to its detail view and passes on the entry's RefiningType ids and that equipment id.
/// </summary>
public class Wuqishengjisingle : MonoBehaviour
{
	[HideInInspector]
	public int currentId;

	public Text nameText;

	public Button buweiBut;

	public Text buweiText;

	private int idItem;

	[HideInInspector]
	public Wuqishengji _Wuqishengji;

	private cq_info_refining myit;

	private void Start()
	{
		buweiBut.onClick.AddListener(addLevelOpen);
		BriraTroHelper.instance.CreateLink(buweiText);
	}

	public void Init(cq_info_refining it, Wuqishengji wuqishengji)
	{
		_Wuqishengji = wuqishengji;
		myit = it;
		if (UtilJsonData.getCqEquips(it.EquipPlace) != null)
		{
			idItem = UtilJsonData.getCqEquips(it.EquipPlace).Id;
		}
		else
		{
			idItem = 0;
		}
		buweiText.text = it.Name;
	}

	public void addLevelOpen()
	{
		// The detail view is shown and the list is hidden before Init fills it.
		_Wuqishengji.xiangxiObj.SetActive(value: true);
		_Wuqishengji.singleObj.SetActive(value: false);
		// RefiningType is an int array of cq_info_refining_prop ids; each id becomes one detail
		// option.
		_Wuqishengji.xiangxiObj.GetComponent<Wuqishengjixiangxi>().Init(myit.RefiningType, idItem, _Wuqishengji);
	}
}
