/*
 * Holds what one skill slot needs to open the detail view: the skill row, level, shared detail
 * object, slot position and magic cost. SkillConNew fills it through Init, and a click plays sound
 * 1 and, while the slot's Image is enabled, passes itself with level and cost to SkillXQ and shows
 * the detail object.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class SkillSL : MonoBehaviour
{
    public cq_info_magicatt _mtmagic;
    [HideInInspector]
    public int level;
    [HideInInspector]
    public GameObject xQObj;
    [HideInInspector]
    public int pos;
    [HideInInspector]
    public int expend;
    public void Init(cq_info_magicatt magic,int Level,GameObject jiengxqObj,int _pos, int _expend)
    {
        _mtmagic = magic;
        level = Level;
        xQObj = jiengxqObj;
        pos = _pos;
        expend = _expend;//魔法值消耗
    }
    /// <summary>
    /// This overload leaves level as it was.
    /// </summary>
    public void Init(cq_info_magicatt magic, GameObject jiengxqObj, int _pos, int _expend)
    {
        _mtmagic = magic;
        xQObj = jiengxqObj;
        pos = _pos;
        expend = _expend;//魔法值消耗
    }
    // Start is called before the first frame update
    public void Start()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }
    void OnClick()
    {
        Log.error("显示详情"+ pos);
        BriraTroHelper.instance.PlaySound(1);
        if (GetComponent<Image>().enabled)
        {
            xQObj.GetComponent<SkillXQ>().Init(this, level, expend);
            xQObj.SetActive(true);
        }

    }
}
