/*
 * Shows a notice panel with up to six tabs, one for each entry in CQGameVariable.noticeDataList.
 * Start labels each toggle with a notice title and keeps the titles in tipbtnlists. It gives each
 * content view its 1-based notice number and hides the slots that have no notice. A toggle that
 * turns on goes through tipbtnlistClick, which maps its title back to an OpenViewN call. OpenViewN
 * then sets all six toggles and views through SetView and copies the title into titleimg.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
public class noticeShowcon : MonoBehaviour
{
    public List<Toggle> tipbtnlist;
    public GameObject[] ViewList;
    public Button closeBtn;
    public Text titleimg;
    /// <summary>
    /// Titles in tab order, filled in Start; tipbtnlistClick and SettitleimgValue both look tabs up
    /// by their position in this list.
    /// </summary>
    List<string> tipbtnlists = new List<string>();
    public static noticeShowcon Instance;
	private void Awake() {
		Instance = this;
	}
	private void OnEnable() {
	}
	// Start is called before the first frame update
	void Start()
    {
        tipbtnlist[0].onValueChanged.AddListener(btn_1);
        tipbtnlist[1].onValueChanged.AddListener(btn_2);
        tipbtnlist[2].onValueChanged.AddListener(btn_3);
        tipbtnlist[3].onValueChanged.AddListener(btn_4);
        tipbtnlist[4].onValueChanged.AddListener(btn_5);
        tipbtnlist[5].onValueChanged.AddListener(btn_6);
        int onit = CQGameVariable.noticeDataList.Count;
        // Each toggle is renamed to its index and the Text on its second child takes the title;
        // the view gets i2+1, so notice 0 is initialised with 1.
        for (int i2 = 0; i2 < CQGameVariable.noticeDataList.Count; i2++) {
            tipbtnlist[i2].transform.GetChild(1).GetComponent<Text>().text = CQGameVariable.noticeDataList[i2].Title;
            tipbtnlist[i2].name = i2.ToString();
            tipbtnlists.Add(CQGameVariable.noticeDataList[i2].Title);
            ViewList[i2].GetComponent<noticeScrollViewcon>().InitData(i2+1);
        }
        // Hides the slots past the last notice, counting down from 5: with 4 notices slots 5 and 4
        // are hidden, and with 6 the loop does not run.
        for (int it = 5; it >= onit; it--) {
            tipbtnlist[it].gameObject.SetActive(false);
            ViewList[it].SetActive(false);
        }
        OpenView1();
        closeBtn.onClick.AddListener(OnCloseClick);
    }

    void btn_1(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[0]);
        }
    }
    void btn_2(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[1]);
        }
    }
    void btn_3(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[2]);
        }
    }
    void btn_4(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[3]);
        }
    }
    void btn_5(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[4]);
        }
    }
    void btn_6(bool arg0) {
        if (arg0 == true) {
            tipbtnlistClick(tipbtnlists[5]);
        }
    }
    /// <summary>
    /// Matches by title, not by index, so when two notices share a title the earlier tab's view
    /// opens. Only the first tab plays sound 2.
    /// </summary>
    void tipbtnlistClick(string strs) {
        if (strs == tipbtnlists[0]) {
            BriraTroHelper.instance.PlaySound(2);
            OpenView1(); return;
        }
        if (strs == tipbtnlists[1]) {
            OpenView2(); return;
        }
        if (strs == tipbtnlists[2]) {
            OpenView3(); return;
        }
        if (strs == tipbtnlists[3]) {
            OpenView4();return;
        }
        if (strs == tipbtnlists[4]) {
            OpenView5(); return;
        }
        if (strs == tipbtnlists[5]) {
            OpenView6(); return;
        }
    }
    public void  OnCloseClick()
    {
        gameObject.SetActive(false);
        BriraTroHelper.instance.PlaySound(1);
    }
    /// <summary>
    /// The shown tab's toggle is disabled so a click cannot turn it off and leave no tab on.
    /// Setting isOn raises onValueChanged only on a change. The cleared tabs report false, which
    /// btn_N ignores, and a tab opened by its own click is already on, so the call does not
    /// re-enter in a loop.
    /// </summary>
    public void SetView(bool istrue,  bool istrue2, bool istrue3, bool istrue4, bool istrue5, bool istrue6) {
        tipbtnlist[0].isOn = istrue ;
        tipbtnlist[1].isOn = istrue2;
        tipbtnlist[2].isOn = istrue3;
        tipbtnlist[3].isOn = istrue4;
        tipbtnlist[4].isOn = istrue5;
        tipbtnlist[5].isOn = istrue6;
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
    /// The title comes from tipbtnlists, so an index past the notices loaded in Start logs an error
    /// and leaves the old title in place.
    /// </summary>
    public void SettitleimgValue(int index) {
        if (index < tipbtnlists.Count) {
            titleimg.text = tipbtnlists[index];
        } else {
            Log.error("数据错误");
        }
    }
    public  void OpenView1(){
        SetView(true, false, false, false, false, false);
        SettitleimgValue(0);
    }
    public void OpenView2() {
        SetView(false, true, false, false, false, false);
        SettitleimgValue(1);
    }
    public void OpenView3() {
        SetView(false, false, true, false, false, false);
        SettitleimgValue(2);
    }
    public void OpenView4() {
        SetView(false, false, false, true, false, false);
        SettitleimgValue(3);
    }
    public void OpenView5() {
        SetView(false, false, false, false, true, false);
        SettitleimgValue(4);
    }
    public void OpenView6() {
        SetView(false, false, false, false, false, true);
        SettitleimgValue(5);
    }
}
