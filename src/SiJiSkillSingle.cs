/*
 * Shows one level-four skill entry with its level and cost, and sends "item.fourSkill" with the
 * entry's id when clicked. Init must run before the button is clicked, because the click reads the
 * stored row.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class SiJiSkillSingle : MonoBehaviour
{
	[HideInInspector]
	public int currentId;

	public Text nameText;

	public Button buweiBut;

	public Text buweiText;

	private int idItem;

	[HideInInspector]
	public ItemJia5 _itemJia5;

	private cq_info_magic_levelfour myit;

	private void Start()
	{
		buweiBut.onClick.AddListener(addLevelOpen);
		BriraTroHelper.instance.CreateLink(buweiText);
	}

	public void Init(cq_info_magic_levelfour it)
	{
		myit = it;
		// Cost holds the coin type at index 0 and the amount at index 1. Example: PlayerLevel 40
		// and Cost {3, 200} give "40级+200" followed by the name of CoinType 3.
		nameText.text = it.PlayerLevel + "级+" + it.Cost[1] + ((CoinType)it.Cost[0]).ToString();
		buweiText.text = it.Name;
	}

	public void addLevelOpen()
	{
		fourSkill(myit.Id);
	}

	public void fourSkill(int skillId)
	{
		JsonCommand jsonCommand = new JsonCommand("item.fourSkill");
		jsonCommand.appendParam("id", skillId);
		GameAuxiliary.sendDataWait(jsonCommand, fourSkill_BlackCall);
	}

	/// <summary>
	/// Returns the success flag to sendDataWait; nothing on screen changes from the reply.
	/// </summary>
	private bool fourSkill_BlackCall(ReceiveData data)
	{
		if (data.isSuccess())
		{
			var _data = (data as JsonReceiveData).Data;
		}
		return data.isSuccess();
	}
}
