using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// Detail view for weapon refining. Init receives a list of option ids and makes parentCon hold one
/// active option row per id, reusing existing rows before creating new ones. Back and Close both go
/// through FanHui, which refreshes the panel texts, hides this view and shows the list again. Init
/// must run before FanHui can be used, because it sets the owning panel.
/// </summary>
public class Wuqishengjixiangxi : MonoBehaviour
{
	public Text tiletext;

	public Transform parentCon;

	public Button close;

	public Button fanhuiBut;

	public Text wuqitext;

	public Text Tishitext;

	private GameObject go;

	private Wuqishengji ss;

	private void OnEnable()
	{
	}

	private void Start()
	{
		close.onClick.AddListener(CloseBUT);
		fanhuiBut.onClick.AddListener(FanHui);
	}

	private void FanHui()
	{
		ss.InitText();
		base.gameObject.SetActive(value: false);
		ss.singleObj.SetActive(value: true);
	}

	private void CloseBUT()
	{
		FanHui();
	}

	public void Init(int[] arry, int itemId, Wuqishengji _wuqi)
	{
		ss = _wuqi;
		ss.InitText2();
		// First open: every option row is created fresh.
		if (parentCon.childCount == 0)
		{
			for (int i = 0; i < arry.Length; i++)
			{
				go = GameAuxiliary.getPrefabItem("wuqishengjixiangxi");
				go.transform.SetParent(parentCon);
				go.GetComponent<Wuqishengjixiangxisingle>().Init(arry[i], itemId);
				go.transform.localScale = Vector3.one;
			}
		}
		else if (parentCon.childCount <= arry.Length)
		{
			for (int j = 0; j < parentCon.childCount; j++)
			{
				parentCon.GetChild(j).gameObject.SetActive(value: true);
				parentCon.GetChild(j).GetComponent<Wuqishengjixiangxisingle>().Init(arry[j], itemId);
			}
			// k starts from the child count as it was before this loop, so the newly added rows do
			// not shift the start index.
			for (int k = parentCon.childCount; k < arry.Length; k++)
			{
				go = GameAuxiliary.getPrefabItem("wuqishengjixiangxi");
				go.transform.SetParent(parentCon);
				go.GetComponent<Wuqishengjixiangxisingle>().Init(arry[k], itemId);
				go.transform.localScale = Vector3.one;
			}
		}
		else
		{
			for (int l = 0; l < arry.Length; l++)
			{
				parentCon.GetChild(l).gameObject.SetActive(value: true);
				parentCon.GetChild(l).GetComponent<Wuqishengjixiangxisingle>().Init(arry[l], itemId);
			}
			for (int m = arry.Length; m < parentCon.childCount; m++)
			{
				parentCon.GetChild(m).gameObject.SetActive(value: false);
			}
		}
	}
}
