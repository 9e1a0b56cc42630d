/*
 * Shows the newbie-guide panel with a greeting when enabled on map 1 and hides it on other maps;
 * gotoMap calls BriraTroHelper.instance.teleporMap(1, 0).
 */
using UnityEngine;
using UnityEngine.UI;
public class noviceCon: MonoBehaviour
{
    public GameObject noviceGame;

    public Text noviceText;

    /// <summary>
    /// Set in Awake, so it points at the most recently awakened instance.
    /// </summary>
    public static noviceCon Instance;

    public Button closeButton, gotoMap;
    private void Awake()
    {
        Instance = this;
        if (gotoMap != null)
        {
            gotoMap.onClick.AddListener(gotoMapInit);
        }
    }

    public void OnEnable()
    {
        // Reads CQGameVariable._cqRoleBase at enable time, so that value must already be set.
        if (CQGameVariable._cqRoleBase.mapId == 1)
        {
            setNovice(true);
            setNoviceText("英雄，欢迎来到【火龙传说】！我是新手引导员小美！");
        }
        else
        {
            setNovice(false);
        }
    }

    public void gotoMapInit()
    {
        BriraTroHelper.instance.teleporMap(1, 0);
    }
    public void setNovice(bool isShow)
    {
        noviceGame.SetActive(isShow);
    }

    public void setNoviceText(string str)
    {
        noviceText.text = str;
    }
    public void closeButtonInit()
    {
        setNovice(false);
    }

}
