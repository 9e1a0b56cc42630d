/*
 * On each enable this tab loads the card shop prefab under root once and makes sure it is active.
 * It then shows the role info panel through the main start screen if one is found.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 卡牌商店
/// </summary>
public class init_12_shop : MonoBehaviour
{
    public GameObject root;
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
            it = GameAuxiliary.getPrefab("coc/uiInfo/18_cardShop", root);
            it.transform.localPosition = new Vector3(0, 0, 0);
        }
        NGUITools.SetActive(it, true);
    }

    /// <summary>
    /// Callback for a shop request: on success it reactivates the panel, and in every case it
    /// returns the success flag.
    /// </summary>
    public bool getShopInfo_BlackCall(ReceiveData data) {
        if (data.isSuccess()) {
            NGUITools.SetActive(it, true);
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
