/*
 * One activity reward row. SetValue shows up to five reward icons with names, sets the claim
 * button sprite and the level text, and colours the names by quality. The button click is routed
 * to whichever show panel singleton matches the activity state passed in, and isbtn switches
 * between the claim button and the received mark.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class longSquare_3Con : MonoBehaviour
{

    public Text des_1;
    public Image btn_2;
    public Button button;
    public Image[] objList;
    public Text lavenum;
    public Image receiveok;

    /// <summary>
    /// Buttons of the currently shown icons, rebuilt by ShowImg; the panels add their listeners to
    /// these.
    /// </summary>
    public List<Button> objActList;
    private int type;

    /// <summary>
    /// Quality per icon slot, indexed the same as objList.
    /// </summary>
    private List<int> qualityIdLists = new List<int>();
    private activityState itActivityState;

    void Awake()
    {
        button.onClick.AddListener(BtnOnClick);
    }

    public void SetValue(List<int> qualityIdList, string btn_2s, List<string> str, List<string> names, string lavenums = "",activityState itActivityStates = activityState.None)
    {
        // Kept by reference and read again on each refPic call.
        qualityIdLists = qualityIdList;
        btn_2.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/bigButton/" + btn_2s);
        btn_2.SetNativeSize();
        itActivityState = itActivityStates;
        ShowImg(str,names);
		if (lavenums != "") {
			lavenum.text = lavenums;
		} else {
			lavenum.text = "";
		}

        refPic();
        // New rows start without the received mark.
        SetIsBool_2(false);
	}

    /// <summary>
    /// Routes by the state stored in SetValue; states other than the three listed only log an
    /// error.
    /// </summary>
    private void BtnOnClick() {
        if (itActivityState == activityState.uplevel) {
            uplevelShowCon.Instance.ItemeEventEvent(gameObject);
        }else if (itActivityState == activityState.chongzhihuikui) {
            rechargeShowCon.Instance.ItemeEventEvent(gameObject);
        } else if (itActivityState == activityState.leichong) {
            addrechargeShowCon.Instance.ItemeEventEvent(gameObject);
        } else
            WW.Log.error("数据错误");
    }

    public void SetLavenum(string value)
    {
        lavenum.text = value;
    }

    private void SetIsBool(bool istrue) {
        button.gameObject.SetActive(istrue);
    } 
    private void SetIsBool_2(bool istrue) {
        receiveok.gameObject.SetActive(istrue);
    } 

    /// <summary>
    /// true shows the claim button and hides the received mark; false does the reverse.
    /// </summary>
    public void isbtn(bool istrue) {
        if (istrue) {
            SetIsBool_2(false);
        } else {
            
            SetIsBool_2(true);
        }
        SetIsBool(istrue);
    }

    /// <summary>
    /// For each shown icon, re-initialises its quality animation and wraps the current name text in
    /// the colour whose colorType value equals the quality.
    /// </summary>
    public void refPic() {
        for (int i = 0; i < objActList.Count; i++)
        {
            objList [i].transform.GetChild(1).GetChild(0).GetComponent<SpriteAnimator>().Init(qualityIdLists[i]);
            string de = objList[i].transform.GetChild(0).GetComponent<Text>().text;
            objList[i].transform.GetChild(0).GetComponent<Text>().text = GameColor.getQualityColorsUGUIStringLable((colorType)qualityIdLists[i], de);
        }
    }


    public void refTiaojian(string str) {
                
        des_1.text = str;
    }

    /// <summary>
    /// Always walks five slots, so objList needs five entries. Slot i is shown when strs has an
    /// i-th sprite name, and names must be at least as long as strs.
    /// </summary>
    public void ShowImg(List<string> strs, List<string> names)
    {       
        if (objActList != null)
        {
            // Cleared first so the list ends up holding only the buttons of the slots shown in
            // this call.
            objActList.Clear();
        }
        for (int i = 0; i < 5; i++)
        {
            if (strs.Count > i)
            {
                objList[i].gameObject.SetActive(true);
                objList[i].transform.GetChild(1).GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/prop/" + strs[i]);
                objList[i].transform.GetChild(0).GetComponent<Text>().text = names[i];
                // When the list is null it is created first; the shown slot's button is then
                // added.
                if (objActList == null)
                {
                    objActList = new List<Button>();
                }
                Button btn_3 = objList[i].GetComponent<Button>();
                objActList.Add(btn_3);
            }
            else
            {
                objList[i].gameObject.SetActive(false);
            }

        }
    }
}
