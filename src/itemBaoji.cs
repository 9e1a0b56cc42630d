/*
 * Shows a crit-raising panel for one equipment item and sends item.critScroll when its button is
 * pressed. init stores the item and fills fixed condition text. It looks up the
 * cq_info_highcritical row for the item's place to name the consumed item, coloured green when the
 * player holds at least one of prop 66 and red otherwise, and starts the sprite animation with
 * item 66's quality. The button handler resolves the same row id and sends it with the item id,
 * and the reply shows a tip and a chat line.
 */
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using System.Collections.Generic;
using WW;
public class itemBaoji : MonoBehaviour
{
    public Text ititemText;
    public Text ititemText_2;
    public GameObject baojiGame;
    public Text goldNumText;
    public Button baojiButton;
    /// <summary>
    /// Set only by a non-null init; the button handler reads it.
    /// </summary>
    CQPackData mtitem;
    public Text baojiJuanzhouIconNum;
    public GameObject equipmentAnimatorGame;

    void Awake()
    {
        if (baojiButton != null)
        {
            baojiButton.onClick.AddListener(baojiButtonInit);
        }
    }

    /// <summary>
    /// init(道具加强信息)
    /// </summary>
	public  void  init(CQPackData ititem)
	{
		if (ititem != null){
			baojiGame.SetActive (true);
			mtitem = ititem;
            // Count of prop 66, used both for the text colour and for the icon count label.
            int num = UtilJsonData.getPropNum(66);
            ititemText.text = "条件:攻魔道极品属性" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+3") + "以上";
            ititemText_2.text = "每件装备最多提升" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, "3点") + "暴击";
            // sethighcritical returns 0 when no row has this place; if the lookup then yields
            // null, the cost text is cleared.
            cq_info_highcritical allawaKensData = GameData.getInstance.getTableByID<cq_info_highcritical>(TABLE_NAME.cq_info_highcritical, sethighcritical(ititem.Place));
            if (allawaKensData != null)
            {
                cq_info_stditems needType = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, allawaKensData.Need);
                if (num > 0)
                {
                    goldNumText.text = "消耗道具：" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, needType.Name);
                }
                else
                {
                    goldNumText.text = "消耗道具：" + GameColor.getQualityColorsUGUIStringLable(colorType.Red, needType.Name);
                }
            }
            else
            {
                goldNumText.text = "";
            }
            baojiJuanzhouIconNum.text = num.ToString();
            cq_info_stditems item = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, 66);
            SpriteAnimator sa = equipmentAnimatorGame.GetComponent<SpriteAnimator>();
            if(sa != null)
            {
                sa.Init(item.Quality);
            }
        }
		else{
			baojiGame.SetActive (false);
		}
	}

    private Dictionary<int, IReadSql> allhighcritical;
    /// <summary>
    /// Same scan as sethighcritical, caching into allhighcritical instead.
    /// </summary>
    public int sethighcriticalId(int place)
    {
        allhighcritical = GameData.getInstance.getTableAllData<cq_info_highcritical>(TABLE_NAME.cq_info_highcritical);
        foreach (cq_info_highcritical _allRefining in allhighcritical.Values)
        {
            if (place == _allRefining.EquipPlace)
            {
                return _allRefining.Id;
            }
        }
        return 0;
    }

    public void baojiButtonInit()
    {
        Log.log("----" + mtitem.Id + "--------" + mtitem.Id);
        BriraTroHelper.instance.PlaySound(1);
        // The place scan runs twice per press, once here and again for the request.
        if (sethighcritical(mtitem.Place) != 0)
        {          
            freeCrit(sethighcritical(mtitem.Place), mtitem.Id);
        }
        else
        {
            UGUIUtilTips.showTips("当前装备不能提升暴击",true);
        }
    }

    private Dictionary<int, IReadSql> it_cq_info_highcritical;
    /// <summary>
    /// Returns the Id of the first row whose EquipPlace equals equipPlace, or 0 when none does;
    /// e.g. place 3 yields the id of the row with EquipPlace 3.
    /// </summary>
    public int sethighcritical(int equipPlace)
    {
        it_cq_info_highcritical = GameData.getInstance.getTableAllData<cq_info_highcritical>(TABLE_NAME.cq_info_highcritical);
        foreach (cq_info_highcritical allData in it_cq_info_highcritical.Values)
        {
            if (equipPlace == allData.EquipPlace)
            {
                return allData.Id;
            }
        }

        return 0;
    }


    /// <summary>
    /// Row id goes out as "id" and the item id as "itemId".
    /// </summary>
    public void freeCrit(int id,int idItem)
    {
        JsonCommand tem = new JsonCommand("item.critScroll");
        tem.appendParam("itemId", idItem);
        tem.appendParam("id", id);
        GameAuxiliary.sendDataWait(tem, freeCrit_BlackCall);
    }

    /// <summary>
    /// On success, shows a tip and a chat line only; labels such as the scroll count stay as they
    /// were until init runs again.
    /// </summary>
    public bool freeCrit_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData _pData = (data as JsonReceiveData).Data;
            UGUIUtilTips.showTips("暴击+1", true);
            CQGameSet.addSysTemChat("恭喜您成功提升" + GameColor.getQualityColorsUGUIStringLable((colorType)mtitem.InfoData.Quality, mtitem.InfoData.Name) + "暴击");
        }
        return data.isSuccess();
    }

}
