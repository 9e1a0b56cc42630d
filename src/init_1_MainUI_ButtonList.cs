/*
 * Expandable bottom-right menu. Start fills two fixed buttons and builds one hidden button per
 * system_open_main row of type bottomRight. go() flips isShow, turns the arrow sprite between 0
 * and 180 degrees and hides every menu button; when opening, it also shows each button and slides
 * it into place. Each button's click calls a method of this component named by its row's
 * FunctionName, such as openBags, openSkill, openPartner or startFight.
 */
using System;
using System.Collections;
using UnityEngine;
using WW;

public class init_1_MainUI_ButtonList : MonoBehaviour {


    public GameObject button1;
    public UISprite buttonSP;
    public GameObject button2;
    public GameObject buttonParent;

    bool isShow = false;
    /// <summary>
    /// Pool of created menu buttons, matched by index to the rows initData reads; play() shows and
    /// animates every entry in it.
    /// </summary>
    ArrayList buttonList = new ArrayList();


    bool isInit = false;
    void Start() {
        init();
        isShowGo();
    }


    /// <summary>
    /// One duration shared by the arrow rotation and every button slide, so they start and end
    /// together.
    /// </summary>
    float time = 0.3f;
    public void go() {

        isShow = !isShow;
        isShowGo();
    }

    public void initData() {
    
        ArrayList itemList =  GameData.getInstance.getsystem_open_main(system_open_mainType.bottomRight);

        for (int i = 0; i < itemList.Count; i++) {
            system_open_main index = (system_open_main)itemList[i];
            GameObject itButton = null;

            // A new prefab is created only when the pool is shorter than the row list; otherwise
            // the pooled button at the same index is reused.
            if (i >= buttonList.Count) {
                itButton = GameAuxiliary.getPrefab("Button_basis_PF/Button_Main", buttonParent);
                buttonList.Add(itButton);
            } else {
                itButton = (GameObject)buttonList[i];
            }

            itButton.name = index.Id+"";
            itButton.GetComponent<init_1_MainUI_ButtonInit>().init(index.Pic,index.Name);

            UIButton butcs = itButton.GetComponent<UIButton>();
            // Cleared first so a reused pooled button does not also keep the previous row's
            // handler.
            butcs.onClick.Clear();
            // Resolved by method name on this component, so FunctionName must match a public
            // method here.
            EventDelegate wjj = new EventDelegate(this, index.FunctionName);
            butcs.onClick.Add(wjj);

            itButton.gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
            itButton.gameObject.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
            NGUITools.SetActive(itButton, false);
        }
    
    }


    void isShowGo() {
        playGo();
        falseAll();
        if (isShow) {
            play();
        }
    }



    void playGo() {
        int from = 0;
        int to = 180;
        if (!isShow) {
            from = 180;
            to = 0;
        }
        TweenRotation tp = buttonSP.gameObject.GetComponent<TweenRotation>();
        // The old tween is destroyed before a new one is added, so two rotations never run on the
        // sprite at once.
        if (tp != null) {
            GameObject.Destroy(tp);
        }
        tp = buttonSP.gameObject.AddComponent<TweenRotation>();
        tp.from = new Vector3(0f, 0f, from);
        tp.to = new Vector3(0f, 0f, to);
        tp.duration = time;
    }

    void play(){
        
        for (int j = 0; j < buttonList.Count; j++) {
            GameObject button = (GameObject)buttonList[j];
            // Each button slides 80 units left from its neighbour's slot: button 0 goes from x=80
            // to 0, button 2 from -80 to -160.
            int from = -j * 80 + 80;
            int to = -j * 80;

            NGUITools.SetActive(button.gameObject, true);
            TweenPosition tp = button.GetComponent<TweenPosition>();
            if (tp != null) {
                GameObject.Destroy(tp);
            }
            tp = button.AddComponent<TweenPosition>();
            tp.from = new Vector3(from, 0f, 0f);
            tp.to = new Vector3(to, 0f, 0f);
            tp.duration = time;
        }
    }

    void falseAll() {
        foreach (GameObject item in buttonList) {
            NGUITools.SetActive(item.gameObject, false);
        }
    }

    void init() {
        if (!isInit) {
            isInit = true;
            button1.GetComponent<init_1_MainUI_ButtonInit>().init("zd_1_4","");
            button2.GetComponent<init_1_MainUI_ButtonInit>().init("zjm_beibao","背包");
            initData();
        }
    }

    public void openBags() {
  
        WW.SceneManagers.showMainUi(false);
        GameAuxiliary.createScene("7_Backpack").GetComponent<init_7_Backpack>().init();
    }


    public void openSkill() {
        WW.SceneManagers.showMainUi(false);
        GameAuxiliary.createScene("10_Skills_upgrading");
    }

    public void openPartner() {
        WW.SceneManagers.showMainUi(false);
        GameAuxiliary.createScene("9_Fighting_partner").GetComponent<init_9_Fighting_partner>().init();
    }
    

    public void startFight()
    {
        UtilFight.startFight(1, 1, 1, 1);
    }
}
