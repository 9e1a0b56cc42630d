/*
 * Fills the skill screen each time it is enabled: Init lays out the slots in skill from
 * CQGameVariable.magicplaceDic, then Init2 lays out the slots in skillChushi from
 * CQGameVariable.magicConDic. Each filled slot gets an icon, a name image under child 4 and a
 * SkillSL set up with the skill row, level, the shared detail object jiengxqObj, a 1-based
 * position and the magic cost from cq_info_magic. Slots are matched to dictionary entries in
 * enumeration order, so each array needs at least as many elements as the entries walked with it.
 * The close button plays sound 1 and deactivates the screen.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 技能界面
/// </summary>
public class SkillConNew : MonoSingleton<SkillConNew>
{
    public GameObject[] skillChushi;
    public GameObject[] skill;
    public Button close;
    public GameObject jiengxqObj;
    private int index;
    private int index2;
    public void Close()
    {
        BriraTroHelper.instance.PlaySound(1);
        gameObject.SetActive(false);
    }
    public void Start()
    {
        close.onClick.AddListener(Close);
    }
    public void OnEnable()
    {    
        Init();
        Init2();
    }
    /// <summary>
    /// Walks magicConDic but only uses entries with key below 7; index2 advances once per such
    /// entry, filled or not, so each of those keys keeps its own slot. A value of 0 marks an empty
    /// slot.
    /// </summary>
    public void Init2()
    {       
        index2 = 0;
        try
        {
            foreach (var item in CQGameVariable.magicConDic)
            {
                if (item.Key < 7)
                {
                    if (item.Value != 0)
                    {

                        // The nonzero value is used directly as the cq_info_magicatt id, and its
                        // combined id from GetSkillIdZuiZhong picks the cq_info_magic row that
                        // supplies the cost.
                        cq_info_magicatt magicAtt = WW.GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, item.Value);
                        cq_info_magic skillAtt = WW.GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, BriraTroHelper.GetSkillIdZuiZhong(item.Value));
                        skillChushi[index2].GetComponent<Image>().enabled = true;
                        skillChushi[index2].GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/tubiao/" + magicAtt.SkillNameposition);
                        skillChushi[index2].GetComponent<SkillSL>().Init(magicAtt, BriraTroHelper.GetSkillIdZuiLevel(item.Value), jiengxqObj, index2 + 1, skillAtt.Expend);
                        skillChushi[index2].transform.GetChild(4).gameObject.SetActive(true);
                        skillChushi[index2].transform.GetChild(4).gameObject.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/skillName/" + magicAtt.NameImage);
                        // The name image is squeezed on x by name length: 4 characters give 1, 3
                        // give 0.75, 2 give 0.5; any other length keeps whatever scale the object
                        // already had.
                        if (magicAtt.ShowNameId.Length == 4)
                        {
                            skillChushi[index2].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                        }
                        else if (magicAtt.ShowNameId.Length == 3)
                        {
                            skillChushi[index2].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.75f, 1, 1);
                        }
                        else if (magicAtt.ShowNameId.Length == 2)
                        {
                            skillChushi[index2].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.5f, 1, 1);
                        }
                    }
                    else
                    {
                        // An empty slot disables its icon, which also makes SkillSL ignore clicks
                        // on it, and hides children 3 and 4.
                        skillChushi[index2].GetComponent<Image>().enabled = false;
                        skillChushi[index2].transform.GetChild(3).gameObject.SetActive(false);
                        skillChushi[index2].transform.GetChild(4).gameObject.SetActive(false);
                    }
                    index2++;
                }
            }
        }
        catch (System.Exception)
        {
            throw;
        }
    }
    /// <summary>
    /// Every magicplaceDic entry takes the next skill slot; entries with key above 100 are shown
    /// and the rest hidden, so hidden entries still use up an index.
    /// </summary>
    public void Init()
    {
        index = 0;
        foreach (var item in CQGameVariable.magicplaceDic)
        {
            if (item.Key > 100)
            {
                // The key serves as the cq_info_magicatt id, while the cost row comes from the
                // combined id of the value's SkillId, and the level is taken from the value
                // itself.
                cq_info_magicatt magicAtt = WW.GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, item.Key);
                cq_info_magic skillAtt = WW.GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic, BriraTroHelper.GetSkillIdZuiZhong(item.Value.SkillId));
                skill[index].gameObject.SetActive(true);
                skill[index].GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/tubiao/" + magicAtt.SkillNameposition);
                skill[index].GetComponent<SkillSL>().Init(magicAtt, item.Value.Level, jiengxqObj, index + 1, skillAtt.Expend);
                skill[index].transform.GetChild(4).gameObject.SetActive(true);
                skill[index].transform.GetChild(4).gameObject.GetComponent<Image>().sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/skillName/" + magicAtt.NameImage);
                if (magicAtt.ShowNameId.Length == 4)
                {
                    skill[index].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(1, 1, 1);
                }
                else if (magicAtt.ShowNameId.Length == 3)
                {
                    skill[index].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.75f, 1, 1);
                }
                else if (magicAtt.ShowNameId.Length == 2)
                {
                    skill[index].transform.GetChild(4).gameObject.GetComponent<RectTransform>().localScale = new Vector3(0.5f, 1, 1);
                    Log.log("magicAtt.ShowNameId.Length == 2");
                }
            }
            else
            {
                skill[index].gameObject.SetActive(false);
                skill[index].transform.GetChild(4).gameObject.SetActive(false);
            }
            index++;
        }
    }

}
