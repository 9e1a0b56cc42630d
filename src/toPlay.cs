/*
 * Lays out the lineup screen as two lists of pooled theBattleItem cards built from
 * PadGameVariable.heroDataList. Heroes with IsTheBattle 0 go under theBatleParent and those with 1
 * go under notTheBattleParent. Both lists are rebuilt whenever the object is enabled and again by
 * theBattleItem after a tap changes a hero. Start hides the skill view and may show the novice
 * hint for step 11.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class toPlay : MonoBehaviour
{
    public GameObject theBatleParent;
    public GameObject notTheBattleParent;
    public List<GameObject> theBateleGameList;
    public List<GameObject> notTheBateleGameList;

    public GameObject tickViewGame;
    public GameObject noviceViewGame;
    void Start()
    {
        tickViewGameShow(false);
        isNovice();
    }
    private void OnEnable()
    {
        createTheBateleItem();
        createnotTheBateleItem();
    }

    /// <summary>
    /// Every pooled card is hidden first, then cards are reused by index and new ones are loaded
    /// from the prefab only when the pool runs short, so the pool grows but never shrinks. With 5
    /// pooled cards and 3 matching heroes, cards 0 to 2 are shown and cards 3 and 4 stay hidden.
    /// </summary>
    public void createTheBateleItem()
    {
        for (int i = 0; i < theBateleGameList.Count; i++)
        {
            theBateleGameList[i].SetActive(false);
        }
        int itemNum = 0;
            foreach (WW.heroData itheroData in PadGameVariable.heroDataList.Values)
            {
                if (itheroData.IsTheBattle == 0)//已上阵
                {
                    GameObject itemGame = null;
                    if (itemNum < theBateleGameList.Count)
                    {
                        itemGame = theBateleGameList[itemNum];
                    }
                    else
                    {
                        itemGame = GameAuxiliary.getPlayerfab("ui/toPlay/theBattleItem");
                        itemGame.name = "theBattleItem";
                        theBateleGameList.Add(itemGame);
                    }
                    itemGame.SetActive(true);
                    theBattleItem os = itemGame.GetComponent<theBattleItem>();
                    if (os != null)
                    {
                        os.init(itheroData);
                    }
                    // Local position and scale are reset after reparenting, so a card from the
                    // prefab or from another parent starts at the parent's origin at unit scale.
                    itemGame.transform.SetParent(theBatleParent.transform);
                    itemGame.transform.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                    itemGame.transform.localScale = new Vector3(1, 1, 1);
                    itemNum++;
                }
            }
    }

    /// <summary>
    /// Uses the same pooling as createTheBateleItem, but with its own list and parent, and selects
    /// heroes whose IsTheBattle is 1.
    /// </summary>
    public void createnotTheBateleItem()
    {
        for (int i = 0; i < notTheBateleGameList.Count; i++)
        {
            notTheBateleGameList[i].SetActive(false);
        }
        int itemNum = 0;
        foreach (WW.heroData itheroData in PadGameVariable.heroDataList.Values)
        {
            if (itheroData.IsTheBattle == 1)  //没上阵
            {
                GameObject itemGame = null;
                if (itemNum < notTheBateleGameList.Count)
                {
                    itemGame = notTheBateleGameList[itemNum];
                }
                else
                {
                    itemGame = GameAuxiliary.getPlayerfab("ui/toPlay/theBattleItem");
                    itemGame.name = "theBattleItem";
                    notTheBateleGameList.Add(itemGame);
                }
                itemGame.SetActive(true);
                theBattleItem os = itemGame.GetComponent<theBattleItem>();
                if (os != null)
                {
                    os.init(itheroData);
                }
                itemGame.transform.SetParent(notTheBattleParent.transform);
                itemGame.transform.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                itemGame.transform.localScale = new Vector3(1, 1, 1);
                itemNum++;
            }
        }
    }


    public void tickViewGameShow(bool isShow)
    {
        tickViewGame.SetActive(isShow);
    }

    /// <summary>
    /// Shows the hint with DBNovice record 11's text only while step 11 reports 1 and at least one
    /// hero still has IsTheBattle 1, which is the state a tap in theBattleItem can act on.
    /// </summary>
    public void isNovice()
    {
        if (padnovice.havaNoviceType(11) == 1 && padnovice.havaNoviceType(11) != 2)
        {
            if (isHaveHreoShangZheng())
            {
                noviceViewGame.SetActive(true);
                noviceViewGame.transform.Find("Text").GetComponent<Text>().text = DBNovice.Get(11).instru;
            }
        }
    }

    public bool isHaveHreoShangZheng()
    {
        foreach (WW.heroData heroData in PadGameVariable.heroDataList.Values)
        {
            if (heroData.IsTheBattle == 1)
            {            
                return true;
            }
        }
        return false;
    }

    public void closeNovice()
    {
        noviceViewGame.SetActive(false);
    }

}
