/*
 * Social tab. On each enable it sets two prefab paths and loads the guild and no-guild panels
 * under itself once. It then requests the player's guild info and shows the role info panel.
 * JumpTableToGuild and JumpTableToNo switch between the two panels, leaving exactly one active.
 */
using UnityEngine;
using QUAVIRA;

/// <summary>
/// 社交界面
/// </summary>
public class init_12_social : MonoBehaviour
{
    //界面预制体
    private GameObject guildHave;
    private GameObject guildNot_Have;
    //有军团
    public string socialGuildPerfabName;
    //无军团
    public string No_socialGuildPerfabName;


    private void OnEnable()
    {
        //无军团
        No_socialGuildPerfabName = "coc/uiInfo/24_social_wubuluo";
        //有军团
        socialGuildPerfabName = "coc/uiInfo/24_social";
        //初始化预制体
        if (guildHave == null)
        {
            // Both paths are assigned just above on every enable, so values set in the inspector
            // are replaced.
            guildHave = GameAuxiliary.getPrefab(socialGuildPerfabName, gameObject);

            guildHave.transform.localPosition = new Vector3(0, 0, 0);
        }
        //初始化预制体
        if (guildNot_Have == null)
        {
            guildNot_Have = GameAuxiliary.getPrefab(No_socialGuildPerfabName, gameObject);

            guildNot_Have.transform.localPosition = new Vector3(0, 0, 0);
        }
        MonoHelper.getMyGuildInfo();
        initGob();
        openRole();
    }

    // Use this for initialization
    void Start()
    {
        initGob();
    }

    private void initGob()
    {
        
    }
    private void openRole()
    {
        init_12_tempStart mainUI = GameObject.FindObjectOfType<init_12_tempStart>();
        if (mainUI != null)
        {
            mainUI.openRoleBasicData();
        }
    }

    public void JumpTableToGuild()
    {
        // Both panels must already be loaded by OnEnable before either jump method is called.
        guildNot_Have.SetActive(false);
        guildHave.SetActive(true);
    }
    public void JumpTableToNo()
    {
        guildNot_Have.SetActive(true);
        guildHave.SetActive(false);
    }
}
