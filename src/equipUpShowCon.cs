/*
 * Runs an equipment-upgrade window with five tab buttons, five views and five highlight images,
 * and qinaghuaType (1–5) records which tab is active. setGoldShuxing selects an item: it fills the
 * attribute panel and reopens the current tab. Each tab's component is then given that item only
 * if the item's StdMode passes the tab's rule; otherwise it gets null and the attribute panel is
 * hidden. Each tab switch also tells the back-pack component which tab is showing through
 * pagingPack. OnEnable clears the selected item and returns the window to tab 1.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using WW;

public class equipUpShowCon : MonoBehaviour
{
    /// <summary>
    /// The labels and sprite names are parallel by index, and each button's name is set to its
    /// label so tipbtnlistClick can match on it.
    /// </summary>
    string[] tipbtnlists = new string[5]{ "装备强化", "极品属性", "提升暴击", "装备精炼","幸运项链" };
    string[] tipbtnimagelists = new string[5] { "smallTitle_3", "smallTitle_4", "smallTitle_5", "smallTitle_6", "smallTitle_7", };


    public Button[] tipbtnlist;
    public Image[] buttonImageList;
    public GameObject[] ViewList;

    public Button closeBtn;

    public Image titleimg;




    public GameObject shuxingParent;
    public Image packIcon;

    public GameObject equipmentAnimatorGame;
    public Text nameText;
    public Text jobTypeText;
    public Text typeName;
    public GameObject property;


    void OnEnable()
    {

        // The type and item are reset before openViewType runs, so each showing starts on tab 1
        // with no item and the panel hidden.
        qinaghuaType = 1;
        myItem = null;
        shuxingParent.SetActive(false);
        openViewType();

    }


    void Start()
    {


        titleimg.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/bigTitle_2");
        titleimg.SetNativeSize();




        for (int i = 0; i < tipbtnlists.Length; i++)
        {
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + tipbtnimagelists[i]);
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().SetNativeSize();
            tipbtnlist[i].gameObject.name = tipbtnlists[i];

            // The button is copied into a loop-local variable because the for variable i is shared
            // by all iterations; capturing tipbtnlist[i] directly would index with the final value
            // of i.
            Button btn = tipbtnlist[i];
  
  

            btn.onClick.AddListener(() =>
            {
                tipbtnlistClick(btn.gameObject);
            });
        }
       
        closeBtn.onClick.AddListener(OnCloseClick);

    }
    public int qinaghuaType = 1;
    /// <summary>
    /// A name that matches no label leaves the type unchanged and opens no view, but the click
    /// sound still plays.
    /// </summary>
    void tipbtnlistClick(GameObject go)
    {
        Log.log(go.name);
        if (go.name == "装备强化")
        {
            qinaghuaType = 1;
            openViewType();
        }
        else if (go.name == "极品属性")
        {
            qinaghuaType = 2;
            openViewType();
        }
        else if (go.name == "提升暴击")
        {
            qinaghuaType = 3;
            openViewType();
        }
        else if (go.name == "装备精炼")
        {
            qinaghuaType = 4;
            openViewType();
        }
      
        else if (go.name == "幸运项链")
        {
            qinaghuaType = 5;
            openViewType();
        }
        BriraTroHelper.instance.PlaySound(2);
    }

    /// <summary>
    /// If the type is outside 1 to 5, no view is opened, but the back-pack is still paged with that
    /// value.
    /// </summary>
    public void openViewType()
    {
        if (qinaghuaType == 1)
        {
            OpenView1();
        }
        else if (qinaghuaType == 2)
        {
            OpenView2();
        }
        else if (qinaghuaType == 3)
        {
            OpenView3();
        }
        else if (qinaghuaType == 4)
        {
            OpenView4();
        }
        else if (qinaghuaType == 5)
        {
            OpenView5();
        }

        // equipUpShowBackPack here is the GameObject field, and its equipUpShowBackPack component
        // is paged by tab number only when it is present.
        equipUpShowBackPack BackPackCon = equipUpShowBackPack.GetComponent<equipUpShowBackPack>();
        if (BackPackCon != null)
        {

            BackPackCon.pagingPack(qinaghuaType);
        }
    }


    public void OnCloseClick()
    {

        gameObject.SetActive(false);

    }

    /// <summary>
    /// ViewList and buttonImageList need at least five entries each; the highlight image is shown
    /// only for the active tab.
    /// </summary>
    public void SetView(bool istrue, bool istrue2, bool istrue3, bool istrue4, bool istrue5)
    {

        ViewList[0].gameObject.SetActive(istrue);
        ViewList[1].gameObject.SetActive(istrue2);
        Log.log(istrue2);
        ViewList[2].gameObject.SetActive(istrue3);
        ViewList[3].gameObject.SetActive(istrue4);
        ViewList[4].gameObject.SetActive(istrue5);

        buttonImageList[0].gameObject.SetActive(istrue);
        buttonImageList[1].gameObject.SetActive(istrue2);
        buttonImageList[2].gameObject.SetActive(istrue3);
        buttonImageList[3].gameObject.SetActive(istrue4);
        buttonImageList[4].gameObject.SetActive(istrue5);
    }
    /// <summary>
    /// Tab 1 passes the item on unless its StdMode is 109 or 110, in which case it passes null and
    /// hides the attribute panel. With no item selected it passes null and also hides the panel.
    /// </summary>
    public void OpenView1()
    {
        SetView(true, false, false, false, false);
        if (ViewList[0] != null)
        {
            ItemJiaqinaghua ItemJiaqinaghuaCon = ViewList[0].GetComponent<ItemJiaqinaghua>();
            if (ItemJiaqinaghuaCon != null)
            {
                if (myItem != null)
                {
                    if (myItem.InfoData.StdMode != 109 && myItem.InfoData.StdMode != 110 && myItem.InfoData.StdMode != 110)
                        ItemJiaqinaghuaCon.init(myItem);
                    else {
                        ItemJiaqinaghuaCon.init(null);
                        shuxingParent.SetActive(false);
                    }
                }
                else
                {
                    ItemJiaqinaghuaCon.init(myItem);
                    shuxingParent.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// This applies the same StdMode rule as tab 1 to the itemJiPinTwo component.
    /// </summary>
    public void OpenView2()
    {
        SetView(false, true, false, false, false);
        if (ViewList[1] != null)
        {
            itemJiPinTwo itemJiPinTwoCon = ViewList[1].GetComponent<itemJiPinTwo>();
            if (itemJiPinTwoCon != null)
            {
                if (myItem != null)
                {
                    if (myItem.InfoData.StdMode != 109 && myItem.InfoData.StdMode != 110 && myItem.InfoData.StdMode != 110)
                        itemJiPinTwoCon.init(myItem);
                    else
                    {
                        itemJiPinTwoCon.init(null);
                        shuxingParent.SetActive(false);
                    }
                }
                else
                {
                    itemJiPinTwoCon.init(myItem);
                    shuxingParent.SetActive(false);
                }
            }
        }

    }
    /// <summary>
    /// This applies the same StdMode rule as tab 1 to the itemBaoji component.
    /// </summary>
    public void OpenView3()
    {
        SetView(false, false, true, false, false);
        if (ViewList[2] != null)
        {
            itemBaoji itemBaojiCon = ViewList[2].GetComponent<itemBaoji>();
            if (itemBaojiCon != null)
            {
                if (myItem != null)
                {
                    if (myItem.InfoData.StdMode != 109 && myItem.InfoData.StdMode != 110 && myItem.InfoData.StdMode != 110)
                        itemBaojiCon.init(myItem);
                    else
                    {
                        itemBaojiCon.init(null);
                        shuxingParent.SetActive(false);
                    }
                }
                else
                {
                    itemBaojiCon.init(myItem);
                    shuxingParent.SetActive(false);
                }
            }
        }     
    }
    /// <summary>
    /// Tab 4 accepts only items whose StdMode is 100; anything else is passed as null and the
    /// attribute panel is hidden.
    /// </summary>
    public void OpenView4()
    {
        SetView(false, false, false, true, false);
        if (ViewList[3] != null)
        {
            itemJinLian itemJinLianCon = ViewList[3].GetComponent<itemJinLian>();
            if (itemJinLianCon != null)
            {


                if (myItem != null)
                {
                    if (myItem.InfoData.StdMode == 100)
                        itemJinLianCon.init(myItem);
                    else
                    {
                        itemJinLianCon.init(null);
                        shuxingParent.SetActive(false);
                    }
                }
                else
                {
                    itemJinLianCon.init(myItem);
                    shuxingParent.SetActive(false);
                }

            }
        }
    }
    /// <summary>
    /// Tab 5 accepts only items whose StdMode is 104; anything else is passed as null and the
    /// attribute panel is hidden.
    /// </summary>
    public void OpenView5()
    {
        SetView(false, false, false, false, true);
        if (ViewList[4] != null)
        {
            itemxingyongxianglian itemxingyongxianglianCon = ViewList[4].GetComponent<itemxingyongxianglian>();
            if (itemxingyongxianglianCon != null)
            {
                if (myItem != null)
                {
                    if (myItem.InfoData.StdMode == 104)
                        itemxingyongxianglianCon.init(myItem);
                    else
                    {
                        itemxingyongxianglianCon.init(null);
                        shuxingParent.SetActive(false);
                    }
                }
                else
                {
                    itemxingyongxianglianCon.init(myItem);
                    shuxingParent.SetActive(false);
                }

            }
        }
    }


    /// <summary>
    /// The selected item stays across tab switches until OnEnable clears it or setGoldShuxing
    /// replaces it.
    /// </summary>
    CQPackData myItem;
    public GameObject equipUpShowBackPack;
    /// <summary>
    /// A non-null item is stored and resolved through its DataID to an stditems record, which fills
    /// the name, icon, animator, profession and properties before the current tab is reopened. A
    /// null item only hides the panel and keeps the previous selection. If the record is not found,
    /// the item is still stored but nothing is filled in.
    /// </summary>
    public void setGoldShuxing(CQPackData ititem)
    {

        shuxingParent.SetActive(true);
        if (ititem != null)
        {
            myItem = ititem;
            cq_info_stditems myStd = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, ititem.DataID);

            if (myStd != null)
            {
                shuxingParent.SetActive(true);
                nameText.text = myStd.Name;
                // The record's Quality is cast directly to colorType, so quality values must line
                // up with that enum.
                nameText.text = GameColor.getQualityColorsUGUIStringLable((colorType)myStd.Quality, myStd.Name);
                // Equipment gets a slot label and anything else gets a type label, but both use
                // the same StdMode display text.
                if (CQGameSet.isEquip(myStd.StdMode))//装备类
                {
                    typeName.text = "部位：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, setSetNode(myStd));
                }
                else
                {

                    typeName.text = "类型：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, setSetNode(myStd));
                }
                packIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + myStd.Looks);//icon设置
                SpriteAnimator itspriteAnimator = equipmentAnimatorGame.GetComponent<SpriteAnimator>();
                if (itspriteAnimator != null)
                {
                    itspriteAnimator.Init(myStd.Quality);//动画设置

                }
                jobTypeText.text = "职业：" + GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, CQGameSet.setJobTypeText(myStd.Profession));
                propertyCon itpropertyCon = property.GetComponent<propertyCon>();
                if (itpropertyCon != null)
                {
                    itpropertyCon.init(ititem, myStd);
                }



                openViewType();
            }

        }
        else
        {
            shuxingParent.SetActive(false);
        }
    }

    /// <summary>
    /// This reloads the item stored at the same Place in CqEquipsList, so the panel and the active
    /// tab show that slot's current data. It does nothing when no item is selected.
    /// </summary>
    public void restInit()
    {
        if(myItem!=null)
        {
            var itdatat = CQGameVariable.CqEquipsList[myItem.Place];
            setGoldShuxing(itdatat);
            openViewType();
        }
    }


    string setSetNode(cq_info_stditems myStd)
    {

        return CQGameSet.setStdEnumStr(myStd.StdMode);

    }
}
