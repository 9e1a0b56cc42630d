/*
 * Handles a click on a member row in the small team strip. InitData stores the member and sets the
 * health bar. A click then opens the full team panel or a detail popup, depending on who the
 * member is and the local player's own team Pos.
 */
using UnityEngine;
using UnityEngine.UI;

public class xiaozuchengyuan : MonoBehaviour
{
    DuiWuRoleData duiwuData;
    GameObject xiaozuxiangqingObj;
    public void Start()
    {
        transform.GetComponent<Button>().onClick.AddListener(() => { xiaozuxiangqing(); });
    }
    public void InitData(DuiWuRoleData duiwu)
    {
        this.duiwuData = duiwu;
        xiaozuChangeHp(this.duiwuData.Hp, this.duiwuData.MaxHp);

    }
    //小组的成员改变血量
    public void xiaozuChangeHp(float a, float b)
    {
        // Child 7 must be the health Image; 30 of 120 health gives a fill of 0.25.
        transform.GetChild(7).GetComponent<Image>().fillAmount = a / b;
    }
    public void xiaozuxiangqing()
    {
        // When getJudgeRoleId is true for this member, the click opens the full team panel instead
        // of the popup.
        if (CQGameVariable.getJudgeRoleId(this.duiwuData.RoleId))
        {
            MonoSingleton<XiaoZuDui>.Instance.ZuDuiObj.SetActive(true);
        }
        else
        {
            // Only when the local player's Pos is 1 does a click on another member open the detail
            // popup.
            if (CQGameVariable.getSelfDuWuRolePos() == 1)
            {
                // The popup is built once per row, under the MainUI object at a fixed local
                // position, and is only reactivated after that.
                if (xiaozuxiangqingObj == null)
                {
                    xiaozuxiangqingObj = GameAuxiliary.getPrefabUI("xiaozuxiangqing");
                    xiaozuxiangqingObj.name = "xiaozuxiangqing";
                    xiaozuxiangqingObj.transform.SetParent(GameObject.Find("MainUI").transform) ;
                    xiaozuxiangqingObj.transform.localScale = Vector3.one;
                    xiaozuxiangqingObj.transform.localPosition = new Vector3(127, -170);
                }
                else
                {
                    xiaozuxiangqingObj.SetActive(true);
                }
                xiaozuxiangqingObj.GetComponent<xiaozuchengyuanxiangqing>().InitDataXiang(this.duiwuData);
            }
            else
            {
                MonoSingleton<XiaoZuDui>.Instance.ZuDuiObj.SetActive(true);
            }
        }
    }
}
