/*
 * Fills the medal reward list for one chapter tab. It hides every pooled row, then shows one
 * medalrewardItem for each DBChapterPrice record of that chapter. Pooled rows are reused in order,
 * and the ui/medalreward prefab is instantiated when the pool runs short.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;
/// <summary> 红点推送 奖章奖励界面显示获取奖章奖励列表 19/9/3  </summary>
public class medalreward : MonoBehaviour
{
    public GameObject priceTypeListParent;
    public List<GameObject> priceTypeListGame;
    public Button closeButton;
    public Text titleText;
    void Start()
    {
        closeButton.onClick.AddListener(closeButtonInit);
    }
    /// <summary>
    /// 获取奖章奖励列表
    /// </summary>
    /// <param name="theLabelNum">入场界面的标签</param>
    public void init(int theLabelNum)
    {
        titleText.text = GameMoreLanguage.getTranslationStrId(31);
        List<DBChapterPrice> itDBChapterPrice = DBChapterPrice.Get();
        for (int i = 0; i < priceTypeListGame.Count; i++)
        {
            priceTypeListGame[i].SetActive(false);
        }
        int i_2 = 0;
        foreach (var item in itDBChapterPrice)
        {
            // Tabs count from 0 and chapters from 1, so tab 0 lists the records with chapter 1.
            if (theLabelNum + 1 == item.chapter)
            {
                GameObject itGame = null;
                if (i_2 < priceTypeListGame.Count)
                {
                    itGame = priceTypeListGame[i_2];
                }
                else
                {
                    itGame = GameAuxiliary.getPlayerfab("ui/medalreward");
                    itGame.name = "medalreward";
                    // New rows join the pool, so later calls reuse them instead of instantiating
                    // again.
                    priceTypeListGame.Add(itGame);
                }
                itGame.transform.SetParent(priceTypeListParent.transform);
                itGame.GetComponent<RectTransform>().localPosition = new Vector3(0, 0, 0);
                itGame.transform.localScale = new Vector3(1, 1, 1);
                itGame.SetActive(true);
                // The tab index is passed on so each item can count the stars of that tab's six
                // levels.
                itGame.GetComponent<medalrewardItem>().init(item.id, theLabelNum);
                i_2++;
            }
        }
    }
    /// <summary>  关闭  </summary>
    public void closeButtonInit()
    {
        if (gameObject != null)
        {

            SoundManager.Instance.PlayAudioEffect(1);
            gameObject.SetActive(false);
        }
    }

}
