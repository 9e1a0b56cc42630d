/*
 * Tournament tab. On each enable it loads its prefab once and shows it. It then sends
 * role.getCupInfo with a waiting send and shows the role info panel. A successful reply activates
 * the panel again if it exists.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 比赛界面
/// </summary>
public class init_12_tournament : MonoBehaviour
{
    /// <summary>
    /// 界面预制体
    /// </summary>
    private GameObject it;

    private void OnEnable()
    {
        //等待数据
        initGob();
        openRole();
    }

    private void initGob()
    {
        //初始化预制体
        if (it == null)
        {
            it = GameAuxiliary.getPrefab("coc/uiInfo/26_tournament", gameObject);
            it.transform.localPosition = new Vector3(0, 0, 0);
        }
        NGUITools.SetActive(it, true);
        // The cup request goes out on every enable, not only on the first load.
        JsonCommand json = new JsonCommand("role.getCupInfo");
        GameAuxiliary.sendDataWait(json, beginCup_BlackCall);
    }

    public bool beginCup_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            if (it != null) {
                NGUITools.SetActive(it, true);
            }
            
        }
        return data.isSuccess();
    }


    private void openRole()
    {
        init_12_tempStart mainUI = GameObject.FindObjectOfType<init_12_tempStart>();
        if (mainUI != null)
        {
            mainUI.openRoleBasicData();
        }
    }
}
