/*
 * Runs a six-tab exchange window in which each toggle shows one view and a matching big title
 * image. Awake publishes the component as a static Instance, which other panels use to set the two
 * info texts and open the item description popup. Start fills in the toggle sprites and names and
 * attaches the listeners. Each listener reacts only when its toggle turns on. SetView turns the
 * chosen toggle on and disables it so the selection cannot be cleared. Every time the window is
 * shown, OnEnable returns it to the first tab.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using LitJson;
using WW;
using System.Collections.Generic;

public class duihuancon : MonoBehaviour
{
    /// <summary>
    /// These three arrays are parallel: index i gives a toggle's name, its small sprite and its big
    /// title sprite. tipbtnlist and ViewList must hold at least six entries in the same order.
    /// </summary>
    string[] tipbtnlists = new string[6] { "特殊戒指", "孙子兵法", "女娲石", "金刚石", "4级技能", "许愿树" };
    string[] tipbtnimglists = new string[6] { "smallTitle_10", "smallTitle_11", "smallTitle_12", "smallTitle_13", "smallTitle_14", "smallTitle_15", };
    string[] tipbtnimglistslong = new string[6] { "bigTitle_22", "bigTitle_23", "bigTitle_24", "bigTitle_25", "bigTitle_26", "bigTitle_27", };
    public List<Toggle> tipbtnlist;

    public GameObject[] ViewList;
    public Button closeBtn;
    public Image titleimg;

    public Text[] textList;
    /// <summary>
    /// The static Instance is assigned in Awake, so if several of these exist, the last one to wake
    /// is the one used.
    /// </summary>
    public static duihuancon Instance;
    public shopdescon itshopdesObj;
    void Awake()
    {
        Instance = this;
    }

    void OnEnable()
    {
        // Listeners are attached in Start, so on the first enable this only sets the toggles and
        // views. On later enables, changing isOn also fires the toggle listeners.
        OpenView1();

    }


    void Start()
    {

        for (int i = 0; i < tipbtnlists.Length; i++)
        {
            // Child index 1 of each toggle must carry an Image, which receives the small title
            // sprite.
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + tipbtnimglists[i]);
            tipbtnlist[i].transform.GetChild(1).GetComponent<Image>().SetNativeSize();
            tipbtnlist[i].gameObject.name = tipbtnlists[i];
   
        }

        #region 简化
        // Toggle i is wired to btn_i, which passes tipbtnlists[i] on, so the order here must match
        // the arrays.
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
        tipbtnlist[2].onValueChanged.AddListener(btn_3);
        tipbtnlist[3].onValueChanged.AddListener(btn_4);
        tipbtnlist[4].onValueChanged.AddListener(btn_5);
        tipbtnlist[5].onValueChanged.AddListener(btn_6);
        #endregion 简化

        closeBtn.onClick.AddListener(OnCloseClick);
        itshopdesObj.closeBtn.onClick.AddListener(CloseShopdesObj);
        itshopdesObj.button.onClick.AddListener(CloseShopdesObj);

    }


    void CloseShopdesObj()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        CloseItshopdesObj();
    }


    #region 简化2

    /// <summary>
    /// Off events, raised when another tab takes over, are ignored, so each change opens one view.
    /// </summary>
    void btn_1(bool arg0)
    {
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[0]);
        }
    }
    void btn_2(bool arg0)
    {
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[1]);
        }
    }

    void btn_3(bool arg0)
    {
 
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[2]);
        }
    }
    void btn_4(bool arg0)
    {
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[3]);
        }
    }
    void btn_5(bool arg0)
    {
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[4]);
        }
    }
    void btn_6(bool arg0)
    {
        if (arg0)
        {
            tipbtnlistClick(tipbtnlists[5]);
        }
    }

    #endregion 简化2

    /// <summary>
    /// The name passed in is compared with the array entries, not with the toggle's object name,
    /// and each match opens the view with the same index.
    /// </summary>
    void tipbtnlistClick(string strs)
    {
        BriraTroHelper.instance.PlaySound(2);
        if (strs == tipbtnlists[0])
        {
            OpenView1();
        }
        else if (strs == tipbtnlists[1])
        {
            OpenView2();
        }
        else if (strs == tipbtnlists[2])
        {
            OpenView3();
        }
        else if (strs == tipbtnlists[3])
        {
            OpenView4();
        }
        else if (strs == tipbtnlists[4])
        {
            OpenView5();
        }
        else if (strs == tipbtnlists[5])
        {
            OpenView6();
        }

    }

    /// <summary>
    /// Hiding the window's GameObject triggers OnEnable again the next time it is shown, which
    /// resets it to tab one.
    /// </summary>
    public void OnCloseClick()
    {
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Setting isOn fires onValueChanged when the value changes, so a toggle switched on here calls
    /// tipbtnlistClick and a nested SetView. The nested call finds nothing left to change, which
    /// stops the chain.
    /// </summary>
    public void SetView(bool istrue, bool istrue2, bool istrue3, bool istrue4, bool istrue5, bool istrue6)
    {

        tipbtnlist[0].isOn = istrue;
        tipbtnlist[1].isOn = istrue2;
        tipbtnlist[2].isOn = istrue3;
        tipbtnlist[3].isOn = istrue4;
        tipbtnlist[4].isOn = istrue5;
        tipbtnlist[5].isOn = istrue6;

        // A toggle is disabled while it is on, so the user cannot click it off and leave no view
        // showing.
        tipbtnlist[0].enabled = !istrue;
        tipbtnlist[1].enabled = !istrue2;
        tipbtnlist[2].enabled = !istrue3;
        tipbtnlist[3].enabled = !istrue4;
        tipbtnlist[4].enabled = !istrue5;
        tipbtnlist[5].enabled = !istrue6;

        ViewList[0].gameObject.SetActive(istrue);
        ViewList[1].gameObject.SetActive(istrue2);
        ViewList[2].gameObject.SetActive(istrue3);
        ViewList[3].gameObject.SetActive(istrue4);
        ViewList[4].gameObject.SetActive(istrue5);
        ViewList[5].gameObject.SetActive(istrue6);
    }
    /// <summary>
    /// The index must be 0 to 5 and selects from tipbtnimglistslong.
    /// </summary>
    public void SettitleimgValue(int index)
    {
        titleimg.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigTitle/" + tipbtnimglistslong[index]);
        titleimg.SetNativeSize();
    }
    public void OpenView1()
    {
        SetView(true, false, false, false, false, false);
        SettitleimgValue(0);
    }
    public void OpenView2()
    {
        SetView(false, true, false, false, false, false);
        SettitleimgValue(1);
    }
    public void OpenView3()
    {
        SetView(false, false, true, false, false, false);
        SettitleimgValue(2);
    }
    public void OpenView4()
    {
        SetView(false, false, false, true, false, false);
        SettitleimgValue(3);
    }
    public void OpenView5()
    {
        SetView(false, false, false, false, true, false);
        SettitleimgValue(4);
    }
    public void OpenView6()
    {
        SetView(false, false, false, false, false, true);
        SettitleimgValue(5);
    }


    /// <summary>
    /// textList needs at least two entries; DiamondShowCon fills them with its hint line and its
    /// balance line.
    /// </summary>
    public void SetTextListValue(string des_1,string des_2)
    {
        textList[0].text = des_1;
        textList[1].text = des_2;

    }



    void SetItshopdesObj(bool istrue)
    {
        itshopdesObj.gameObject.SetActive(istrue);
    }

    void OpenItshopdesObj()
    {
        SetItshopdesObj(true);
    }
    void CloseItshopdesObj()
    {
        SetItshopdesObj(false);
    }



    /// <summary>
    /// The popup is activated before being filled, and it always uses the "bigButton_35" button
    /// sprite; both its close button and its main button hide it again, as wired in Start.
    /// </summary>
    public void SetItshopdesObjValue(int qualityId,int ids, string namez, string namess, string names_2s, string dess, string imgbg = "")
    {
        OpenItshopdesObj();
        itshopdesObj.SetValue( qualityId, ids, namez, namess, names_2s, dess, imgbg, "bigButton_35");
    }
}
