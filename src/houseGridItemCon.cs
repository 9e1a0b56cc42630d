/*
 * One cell of a storage grid. init shows a CQPackData item's icon and count and hands the item to
 * the houseGridItemDrag on dataView. onThisButton, called on click, highlights the cell and shows
 * the item through the warehouseCon and packDetails found in the scene. The only assignment of
 * packType is the 1 set in init.
 */
using UnityEngine;
using UnityEngine.UI;
using QUAVIRA;

public class houseGridItemCon : MonoBehaviour
{
	public Image chooseBack; //选中效果
	public Image back;
	public Text propNum;

	private CQPackData myItem; //当前框框里装的物体
	public GameObject dataView;//数据
	private int packType;

    private void OnEnable()
    {
		chooseBack.gameObject.SetActive(false);
    }

    /// <summary>
    /// A null item clears myItem but keeps the old icon, count and dataView state. The count shows
    /// only above 1; for example, 3 shows "3" and 1 shows nothing.
    /// </summary>
    public void init(CQPackData item, propDetailsEnumType openType)
	{
		packType = 1;
		myItem = null;
		if (item != null)
		{
			setDataView(true);
			if(item.Num > 1)
            {
				propNum.text = item.Num.ToString();
			}
			else
			{
				propNum.text = "";
			}
			
			cq_info_stditems data = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, item.DataID);
			myItem = item;

			back.sprite = WW.UtilPic.setUGUISprite("Texture/prop/" + data.Looks);
			houseGridItemDrag data2 = dataView.GetComponent<houseGridItemDrag>();
			if (data2 != null)
			{
				data2.init(item, openType);
			}
		}
	}

	/// <summary>
	/// 选中
	/// </summary>
	public void onThisButton()
	{
		if (myItem != null)
		{
			chooseBack.gameObject.SetActive(true);
			CQGameSet.initSingHouseItem(this.gameObject);
			cq_info_stditems data = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, myItem.DataID);

			warehouseCon data2_1 = FindObjectOfType<warehouseCon>();
			if (data2_1 != null)
			{
				data2_1.setPackDetails(true,packType);
			}
			packDetails data2_2 = FindObjectOfType<packDetails>();
			if (data2_2 != null)
			{
				if (packType == 1)
				{
					data2_2.init(myItem, data, propDetailsEnumType.propDetailsHouse);
				}else if(packType == 2)
                {
					data2_2.init(myItem, data, propDetailsEnumType.propDetailsHousePack);
				}
			}
		}else
		{
			// An empty cell clears its highlight and asks warehouseCon to close the details.
			GameSet.initPropGridItemCon(this.gameObject);
			chooseBack.gameObject.SetActive(false);
			warehouseCon data2_1 = FindObjectOfType<warehouseCon>();
			if (data2_1 != null)
			{
				data2_1.setPackDetails(false, packType);
			}
		}
	}

	public void choseQi()
    { 
		chooseBack.gameObject.SetActive(false);
	}

	public void setDataView(bool isShow)
	{
		dataView.SetActive(isShow);
	}

}
