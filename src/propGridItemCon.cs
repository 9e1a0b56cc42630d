/*
 * Displays one bag slot: init fills the count, icon and data view from a CQPackData, or empties
 * the slot when given null. onThisButton highlights a filled slot and passes its item and table
 * row to a packDetails found in the scene. It also tells an attributeCon, if one exists, whether a
 * slot is chosen; for an empty slot it clears the highlight instead. GameSet.initPropGridItemCon
 * receives this object in both cases.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class propGridItemCon : MonoBehaviour {

	public Image      chooseBack;//选中的背景
	public Image      back;//默认的背景，比如有装备或者道具的背景图片
	public Text       propNum;//道具的数字
	CQPackData myItem;
	public GameObject dataView;
	private void OnEnable()
	{
		// Each enable clears the highlight, so a reopened bag shows no slot as chosen.
		chooseBack.gameObject.SetActive(false);
	}
	//从背包传过来的一条数据
	public void init(CQPackData item)
	{
		// Reset first, so a null item leaves the slot empty. The sprite is not cleared here.
		myItem = null;
		setDataView(false);
		propNum.text = "";
		if(item != null)
		{
			setDataView(true);
			propNum.text = item.Num.ToString();
			cq_info_stditems myStd = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems,item.DataID);
			myItem = item;
			Log.log("道具的图标"+ myStd.Looks);
			back.sprite = UtilPic.setUGUISprite("Texture/prop/"+ myStd.Looks);
		}
	}

	/// <summary>
	/// 设置信息.
	/// </summary>
	public void onThisButton(){
		if(myItem != null){
			chooseBack.gameObject.SetActive(true);
			GameSet.initPropGridItemCon(this.gameObject);
			cq_info_stditems myStd = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems,myItem.DataID);
			// FindObjectOfType searches the scene on each click and returns a single instance;
			// when no such panel exists it is skipped.
			attributeCon att =  GameObject.FindObjectOfType<attributeCon>();
			if(att != null){
				att.setBoolPack(true);
			}
			packDetails pack = GameObject.FindObjectOfType<packDetails>();
			if(pack != null){
				pack.init(myItem, myStd,propDetailsEnumType.propDetailsPack);
			}
			
			Log.log(myStd.Name);
		}else{
			GameSet.initPropGridItemCon(this.gameObject);
			chooseBack.gameObject.SetActive(false);
			attributeCon att =  GameObject.FindObjectOfType<attributeCon>();
			if(att != null){
				att.setBoolPack(false);
			}
		}
	}

	public void choseQi(){
		chooseBack.gameObject.SetActive(false);
	}

	public void setDataView(bool isShow){
		dataView.SetActive(isShow);
	}
}
