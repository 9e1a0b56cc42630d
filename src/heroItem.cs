/*
 * A hero list entry. init shows the hero's head icon and level, and turns on a red dot when a next
 * level exists and the current-level strengthen cost is affordable. Clicking the entry loads the
 * hero into the strengUp panel and shows this entry's selection frame.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
/// <summary>  英雄数据  </summary>
public class heroItem : MonoBehaviour
{
    //自身按钮
    public Button selfButton;
    //头像
    public Image headIcon;
    private heroData myHeroData;
    //UI图片
    public Image clooseBack;
    public Image clooseBack_2;
    //等级
    public Text levelText;
    //是否有红点提示
    public Image promptShow;

    // Start is called before the first frame update
    private void Start()
    {
        selfButton.onClick.AddListener(selfButtonInit);
    }
    //图片
    public void init(heroData item)
    {
        chooseGameBool(false);
        // Must be set before setPromptShow, which reads myHeroData rather than its argument for
        // the cost lookup.
        myHeroData = item;
        DBInfocardnew heroCard = DBInfocardnew.Get(item.Id);
        headIcon.sprite = UtilPic.setUGUISprite("UI/head/" + heroCard.pic);
        setLevel(item);
        setPromptShow(item);
    }
    public void setLevel(heroData item)
    {
        levelText.text = item.Level.ToString();
    }
    //是否弹出提示
    public void setPromptShow(heroData item)
    {
        promptShow.gameObject.SetActive(false);
        // A null attribute row for level + 1 means there is no next level, so the dot stays off.
        DBInfocardatt ad = padGameSet.hero_att(item.Id, item.Level + 1);
        if (ad != null)
        {
            DBStrengthen itDBStrengthen = padGameSet.hero_streng(DBInfocardnew.Get(myHeroData.Id).arms, myHeroData.Level);
            if (goldNumBool(itDBStrengthen))
            {
                promptShow.gameObject.SetActive(true);
            }
        }
    }
    /// <summary>  检查金币数量是否大于他当前等级需要的数量  </summary>
    public bool goldNumBool(DBStrengthen itDBStrengthen)
    {
        // Affordable means the type 1 cost is at most shuliao and the type 2 cost is at most gold.
        if (numType(itDBStrengthen, 1) <= PadGameVariable.shuliao && numType(itDBStrengthen, 2) <= PadGameVariable.gold)
        {
            return true;
        }
        else
        {
            return false;
        }
    }
    public int numType(DBStrengthen itDBStrengthen, int _type)
    {
        // cost is a '|' list of 'type#amount'; e.g. "1#200|2#500" gives 500 for type 2. A type
        // missing from the list returns 0, so it never blocks the red dot.
        foreach (var item in UtilTools.splitStrs(itDBStrengthen.cost, '|', System.StringSplitOptions.RemoveEmptyEntries))
        {
            int[] priceNumList = UtilTools.splitInts(item, '#', System.StringSplitOptions.RemoveEmptyEntries);
            int pricetype = priceNumList[0];
            int priceNum = priceNumList[1];
            if (pricetype == _type)
            {
                return priceNum;
            }
        }
        return 0;
    }

    /// <summary>  
    /// 点击自身按钮
    /// </summary>
    public void selfButtonInit()
    {
        Log.log("点击自身按钮");
        //主页
        strengUp _strengUp = FindObjectOfType<strengUp>();
        if (_strengUp != null) _strengUp.init(myHeroData);
        padGameSet.initHeroItemBool(gameObject);
        //设置自身选择框显示
        chooseGameBool(true);
        SoundManager.Instance.PlayAudioEffect(1);
    }
    /// <summary>  选择游戏  </summary>
    public void chooseGameBool(bool isShow)
    {
        clooseBack.gameObject.SetActive(isShow);
        clooseBack_2.gameObject.SetActive(!isShow);
    }
}
