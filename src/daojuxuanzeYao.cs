/*
 * Shows one potion in the picker and stores it as the choice for an auto-use slot. setInit fills
 * the icon, owned count and name, plus up to two effect lines taken from ItemValue. The button
 * writes the item id into CQGameVariable.autoYaoList for the slot, then reinitialises the scene's
 * AutoYao and closes the picker.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
using DG.Tweening;

public class daojuxuanzeYao : MonoBehaviour
{
    private cq_info_stditems mtStditems;
    /// <summary>
    /// Slot index into CQGameVariable.autoYaoList, set by setInit.
    /// </summary>
    private int myDrugId;
    public Image goodIcon;
    public Text goodNum;
    public Text goodName;
    public Text shuoming_1;
    public Text shuomin_2;
    public Button shezhiButton;

    public void Awake(){
        if(shezhiButton!=null){shezhiButton.onClick.AddListener(shezhiButtonInit);}
    }

	public void Start () {
	
	}

    public void XuanZeBUT()
    {
        Log.error("打印选中");
    }


    public void  setInit(cq_info_stditems itItem,int itDrugId) {
        mtStditems = itItem;
        myDrugId = itDrugId;
        goodIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + itItem.Looks);
        goodNum.text = UtilJsonData.getPropNum(itItem.Id).ToString();
        goodName.text = itItem.Name;
        // Both effect lines start hidden and are shown only when a '|' group has a matching second
        // number.
        shuoming_1.gameObject.SetActive(false);
        shuomin_2.gameObject.SetActive(false);
        string[] itemValues = UtilTools.splitStrs(itItem.ItemValue, '|', System.StringSplitOptions.RemoveEmptyEntries);
        foreach (var itemValue in itemValues)
        {
            int[] itemValue_ = UtilTools.splitInts(itemValue, '#', System.StringSplitOptions.RemoveEmptyEntries);
            // The second number is the effect type (2 for HP, 4 for MP) and the third is the
            // amount; for example, group "1#2#30" shows a green "+30" before HP.
            if (itemValue_[1] == 2)
            {
                shuoming_1.gameObject.SetActive(true);
                shuoming_1.text = "慢回"+GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + itemValue_[2].ToString()) + "HP";
            }
            else if (itemValue_[1] == 4)
            {
                shuomin_2.gameObject.SetActive(true);
                shuomin_2.text = "慢回" + GameColor.getQualityColorsUGUIStringLable(colorType.Green, "+" + itemValue_[2].ToString()) + "MP";
            }
        }
    }

    public void shezhiButtonInit(){
        Log.log("设置药品按钮"+ myDrugId);
        // Column 2 of the slot's entry holds the chosen item id as a string; setInit must have run
        // first, or mtStditems is null.
        CQGameVariable.autoYaoList[myDrugId][2] = mtStditems.Id.ToString();//设置药品
        AutoYao closeAotuYao= MonoBehaviour.FindObjectOfType<AutoYao>();
        if(closeAotuYao!=null){ closeAotuYao.Init(); }
        daojuxuanze parent = MonoBehaviour.FindObjectOfType<daojuxuanze>();
        if (parent != null){
            parent.closeButtonInit();
        }
    }

    public void Init(string name, string con, string tubiaoIma, int _itemId)
    {

    }

}
