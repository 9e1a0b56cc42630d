/*
 * Hero list screen for upgrades. Start builds one heroItem per entry in
 * PadGameVariable.heroDataList, opens strengUp on hero 1, and marks the first item chosen.
 * strengUp calls createHeroItem after upgrades and on close, so it rebuilds from pooled objects
 * and refreshes the currency counts each time. Closing completes guide step 8, saves guide data,
 * updates checkpoint and hides the screen; OnDisable then shows a store prompt if an upgrade has
 * set PadGameVariable.isUplevel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;


public class strengthening : MonoBehaviour
{
    public Text titleText;
    public Button closeButton;
    public GameObject heroItemParent;
    public List<GameObject> heroItemGameList;

    public GameObject itstrengUpGame;

    private GameObject itItemOne;
    public GameObject noviceViewGame_1;

    public Text goldNum;
    public Text shuliaoNum;


    void Start()
    {
        titleText.text = GameMoreLanguage.getTranslationStrId(36);
        // createHeroItem must run before chushi, because it sets the first item that chushi
        // selects.
        createHeroItem();
        closeButton.onClick.AddListener(closeButtonInit);
        chushi();
    }



    private void OnDisable()
    {
        // isUplevel is set when strengUp's upgrade animation ends. It is cleared here whether or
        // not the store prompt plays.
        if (PadGameVariable.isUplevel)
        {
            Log.error("升级");
            // When the stored flag reads true, store prompt 4 plays and the key is then written
            // with 1.
            if (padGameData.GetStoreInfo("ischapteuplevel"))
            {
                BriraTroHelper.Instance.PlayStore(4);
                padGameData.SetStoreInfo("ischapteuplevel", 1);
            }
            PadGameVariable.isUplevel = false;
        }
    }
    public void clsoenoviceViewGame_1()
    {
        noviceViewGame_1.SetActive(false);
    }

    public void setGoldNum()
    {
        goldNum.text = PadGameVariable.gold + "";
        shuliaoNum.text = PadGameVariable.shuliao + "";
    }

    public void createHeroItem()
    {
        setGoldNum();

        // The guide overlay opens when step 13's state is 1; state 2 skips it.
        if (padnovice.havaNoviceType(13) != 2)
        {
            if (padnovice.havaNoviceType(13) == 1)
            {
                noviceViewGame_1.SetActive(true);
                noviceViewGame_1.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(9).instru;
            }
        }

        // Pooled items are all hidden first, then reused by index; new heroItem instances are
        // appended only when there are more heroes than pooled items.
        for (int j = 0; j < heroItemGameList.Count; j++)
        {
            heroItemGameList[j].SetActive(false);
        }
        int i = 0;
        foreach (heroData itHeroData in PadGameVariable.heroDataList.Values)
        {
            GameObject itheroItemgame = null;
            if (i < heroItemGameList.Count)
            {
                itheroItemgame = heroItemGameList[i];
            }
            else
            {
                itheroItemgame = GameAuxiliary.getPlayerfab("ui/heroItem");
                itheroItemgame.name = "heroItem";
                heroItemGameList.Add(itheroItemgame);
            }

            // The first item in the list is kept so chushi can mark it selected.
            if (i == 0)
            {
                itItemOne = itheroItemgame;
            } 

            itheroItemgame.SetActive(true);
            itheroItemgame.transform.SetParent(heroItemParent.transform);
            itheroItemgame.transform.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
            itheroItemgame.transform.localScale = new Vector3(1, 1, 1);

            itheroItemgame.GetComponent<heroItem>().init(itHeroData);

            i++;
        }

    }

    private void chushi()
    {
        strengUp itstrengUp = itstrengUpGame.GetComponent<strengUp>();
        if (itstrengUp != null)
        {
            // Hero id 1 is read through the indexer without a ContainsKey check, so that key must
            // be present.
            itstrengUp.init(PadGameVariable.heroDataList[1]);
        }
        if (itItemOne != null)
        {
            // The first list item is marked selected to match the hero that strengUp was opened
            // on.
            padGameSet.initHeroItemBool(itItemOne);
            itItemOne.GetComponent<heroItem>().chooseGameBool(true);
        }
    }




    public void setitstrengUpGameBool(bool isShow)
    {
        itstrengUpGame.SetActive(isShow);
    }

    public void closeButtonInit()
    {
        padnovice.setCompleteNoviceData_2(8);
        sendSaveLoacl();
        checkpoint itCheckpoint = FindObjectOfType<checkpoint>();

        if (itCheckpoint != null)
        {
            itCheckpoint.isNovice();
            itCheckpoint.setGoldNum();
        }

        // The screen hides itself only after the guide save and the checkpoint refresh.
        if (gameObject != null)
        {
            gameObject.SetActive(false);
        }

    }


    public void sendSaveLoacl()
    {
        JsonCommand cmd = new JsonCommand("army.armyUserDataSave");
        cmd.appendParam("userId", PadGameVariable.userId);
        cmd.appendParam("keySet", "noviceDataStr");
        // The whole serialized guide data is sent as the value for the noviceDataStr key.
        cmd.appendParam("valueSet", padnovice.saveLocalNoviceData());
        GameAuxiliary.sendDataWait(cmd, this.armyUserDataSave_BlackCall);
    }
    public bool armyUserDataSave_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("GetRemainTime_BlackCall");
        }
        return data.isSuccess();
    }

    private int max = 5;
}
