/*
 * Shows the death panel. Init writes the killer's name into the Text on the third child, and the
 * re-spawn button teleports the player and hides the panel. The killer's id is looked up first
 * among players, then monsters, then pets, and a placeholder name is used when none of them match.
 */
using UnityEngine;
using WW;
using UnityEngine.UI;
using HedgehogTeam.EasyTouch;
using LitJson;
using UnityEngine.Events;
/// <summary>
/// 死亡界面
/// </summary>
public class DeadUICon : MonoBehaviour
{
    public Button _reBut;

    void Start()
    {
        _reBut.onClick.AddListener(reRole);
    }

    public void Init(int fromId)
    {
        // An id found in more than one dictionary shows the player's name, because players are
        // checked first.
        if (CQGameVariable.playerDic.ContainsKey(fromId))
        {
            transform.GetChild(2).GetComponent<Text>().text = "您被<color=#fff799>" + CQGameVariable.playerDic[fromId].roleName + "</color>杀死了！！！！";
        }
        else if (CQGameVariable.monsterDic.ContainsKey(fromId))
        {
            transform.GetChild(2).GetComponent<Text>().text = "您被<color=#fff799>" + CQGameVariable.monsterDic[fromId].roleName + "</color>杀死了！！！！";
        }
        else if (CQGameVariable.petDic.ContainsKey(fromId))
        {
            transform.GetChild(2).GetComponent<Text>().text = "您被<color=#fff799>" + CQGameVariable.petDic[fromId].roleName + "</color>杀死了！！！！";
        }
        else
        {
            Log.error("被" + fromId + "杀死");
            transform.GetChild(2).GetComponent<Text>().text = "您被<color=#fff799>某某某</color>杀死了！！！！";
        }
    }

    public void reRole()
    {
        BriraTroHelper.instance.teleporMap(2, 1);
        gameObject.SetActive(false);
    }



    /// <summary>
    /// Returns the reply's success flag whichever branch runs.
    /// </summary>
    public bool reRole_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonData json = ((JsonReceiveData)data).Data;
            return true;
        }
        return data.isSuccess();
    }
}
