/*
 * Each time this tab is enabled it loads the card prefab under itself once, at the local origin.
 * It then asks the main start screen, if one is found, to show the role info panel.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 我的卡牌
/// </summary>
public class init_12_myCard : MonoBehaviour
{
    //界面预制体
    private GameObject it;

    private void OnEnable()
    {
        initGob();
        openRole();
    }

    private void initGob()
    {
        //初始化预制体
        if (it == null)
        {
            it = GameAuxiliary.getPrefab("coc/uiInfo/16_myCard", gameObject);
            it.transform.localPosition = new Vector3(0, 0, 0);
        }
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
