/*
 * Drives a radial cooldown overlay for a skill. Init loads the skill's table rows, and StartCD
 * shows the child CD image and sets a duration. Update then drains the image's fill each frame
 * until the fill is empty, when it hides the image and refills it. The public fillAmount field
 * mirrors the image so other code can read the progress.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;

/// <summary>
/// 技能CD脚本
/// 绑在CD显示Image上
/// 
/// </summary>
public class SkillCD : MonoBehaviour
{
    [HideInInspector]
    public bool isOpenCD = true;
    public Image bg;
    [HideInInspector]
    public float fillAmount;
    private float time;

    //技能ID
    [HideInInspector]
    public int skillId;
    //技能表  
    [HideInInspector]public int haowei;
    public cq_info_magicatt _cq_info_magicatt;
    public cq_info_magic _cq_info_magic;
    public void Init(int skillid, int hao,GameObject go)
    {
        skillId = skillid;
        haowei = hao;
        this._cq_info_magic = GameData.getInstance.getTableByID<cq_info_magic>(TABLE_NAME.cq_info_magic,BriraTroHelper.GetSkillIdZuiZhong(skillid));
        this._cq_info_magicatt =  GameData.getInstance.getTableByID<cq_info_magicatt>(TABLE_NAME.cq_info_magicatt, skillid);
    }

    public void Awake()
    {
        bg = transform.Find("CD").GetComponent<Image>();
        fillAmount = bg.fillAmount;
    }
    //开始CD方法  
    public void StartCD(float time = 1f)
    {
        // The duration comes from BriraTroHelper for skillId and replaces the argument, so Init
        // must run before this.
        time = BriraTroHelper.instance.getSkillCDTime(skillId);

        isOpenCD = true;
        if(isOpenCD)
        {
            this.bg.enabled = true;
            {
                //cd时间小于0的情况  
                if (time <= 0f)
                {
                    time = 0f;
                }
                //当cd时间大于0时进行赋值  
                this.time = time;
            }
        }
    }

    void Update()
    {
        if (isOpenCD)
        {
            if (time > 60)
            {
                time = 60;
            }
            float time1 = time;
            // The fill drops by deltaTime divided by time on each frame. With time 5 at 60 fps,
            // that is about 0.0033 a frame, so a full bar empties in 5 s. A time of 0 gives an
            // infinite step and ends the cooldown at once.
            this.bg.fillAmount -= Time.deltaTime * (1/time1);
            fillAmount = this.bg.fillAmount;
            if (this.bg.fillAmount <= 0f)
            {
                this.bg.enabled = false;
                this.bg.fillAmount = 1f;
                fillAmount = this.bg.fillAmount;
                isOpenCD = false;

            }
        }
    }

}
