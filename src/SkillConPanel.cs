/*
 * Lists the skills of CQGameVariable.magicplaceDic as Skillchengyuan rows under chengyuanParent
 * and shows the picked one in a detail area. Start wires the close button and builds the rows;
 * shuaxin later refits existing rows to the data and creates more when needed. Picking a row sets
 * currentSkillData and calls InitPeizhi, and learnSkill sends that skill's id to the server.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;
using GameProto;
public class SkillConPanel : MonoSingleton<SkillConPanel>
{

    public GameObject chengyuanParent;

    private GameObject temp;
    public Button close;
    public Text skillName;
    public Image gongyongTuBiao;
    public Text levelt;
    /// <summary>
    /// Starts as skill 1 at level 0, so InitPeizhi and learnSkill have data before any row is
    /// picked.
    /// </summary>
    public SkillConData currentSkillData = new SkillConData(1,0);

    private void OnEnable()
    {
    }
    // Start is called before the first frame update
    void Start()
    {
       close.onClick.AddListener(closeBut);
       Init();
    }

    public void closeBut()
    {
        gameObject.SetActive(false);
    }
    /// <summary>
    /// Rows are reused in enumeration order; when there are more rows than skills the extra rows
    /// keep their old content, and when there are fewer, new prefab rows are added for the rest.
    /// Equal counts take the first branch.
    /// </summary>
    public void shuaxin()
    {   
       if (CQGameVariable.magicplaceDic.Values.Count <= chengyuanParent.transform.childCount)
        {
            int index = 0;
            foreach (var _data in CQGameVariable.magicplaceDic.Values)
            {
                chengyuanParent.transform.GetChild(index).GetComponent<Skillchengyuan>().Init(_data);
                chengyuanParent.transform.GetChild(index).transform.localScale = Vector3.one;
                index++;
            }
        }
        else if (CQGameVariable.magicplaceDic.Values.Count >= chengyuanParent.transform.childCount)
        {
            int index = 0;
            foreach (var _data in CQGameVariable.magicplaceDic.Values)
            {
                if (index < chengyuanParent.transform.childCount)
                {
                    chengyuanParent.transform.GetChild(index).GetComponent<Skillchengyuan>().Init(_data);
                    chengyuanParent.transform.GetChild(index).transform.localScale = Vector3.one;
                }
                else {
                    GameObject temp = GameAuxiliary.getPrefabUI("skillchengyuan");

                    temp.transform.SetParent(chengyuanParent.transform);

                    temp.GetComponent<Skillchengyuan>().Init(_data);
                    // SetParent keeps the world transform, so the local scale is set back to one
                    // here.
                    temp.transform.localScale = Vector3.one;                   
                }
                index++;
            }
        }
   
    }

    /// <summary>
    /// Creates a new prefab row for every skill value, leaving any rows already under
    /// chengyuanParent as they are.
    /// </summary>
    public void Init()
    {
        if (temp==null)
        {

            foreach (var _data in CQGameVariable.magicplaceDic.Values)
            {
                GameObject temp = GameAuxiliary.getPrefabUI("skillchengyuan");

                temp.transform.SetParent(chengyuanParent.transform);

                temp.GetComponent<Skillchengyuan>().Init(_data);
                temp.transform.localScale = Vector3.one;
                  
            }
        }

       
    }

    public void InitPeizhi()
    {
        skillName.text = currentSkillData.SkillName;
        gongyongTuBiao.sprite = currentSkillData.SpriteSkill;
        levelt.text = currentSkillData.Level.ToString();
    }

    /**<summary>技能学习*/
    public void learnSkill()
    {
        JsonCommand cmd = new JsonCommand("role.learnSkill");
        cmd.appendParam("skillId", currentSkillData.SkillId);
        GameAuxiliary.sendDataWait(cmd, learnSkill_BlackCall);
    }
    /// <summary>
    /// Returns whether the server reported success; the reply's Data is read and discarded.
    /// </summary>
    private bool learnSkill_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            _ = ((JsonReceiveData)data).Data;
            return true;
        }
        return false;
    }
}
