/*
 * Shows the list of players applying to join the team and sends the player's agree or refuse
 * choice to the server for the applicants they ticked. InitPanel fills one row per applicant from
 * the server JSON, reusing existing child rows and creating more from a prefab when there are too
 * few. Each row's toggle calls OnToggleClick, which keeps AddRoleStr as the shared record of
 * ticked role ids. The agree and refuse buttons send that record as one request, empty it, and
 * hide this panel and the ZuDui panel.
 */
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using LitJson;
using WW;

public class ShenQingListPanel : MonoBehaviour
{
    public Button agreeBut;
    public Button juJueBut;
    public Transform listParent;
    public Button closeBut;

    /// <summary>
    /// Ticked applicant ids, each followed by a bar, e.g. "12|7|"; it is empty when nothing is
    /// ticked.
    /// </summary>
    public StringBuilder AddRoleStr = new StringBuilder();

    public void Start()
    {
        agreeBut.onClick.AddListener(AgreeBUT);
        juJueBut.onClick.AddListener(JuJueBUT);
        closeBut.onClick.AddListener(CloseBUT);
    }

    public void OnEnable()
    {
        // The team panel is hidden while the application list is open.
        MonoSingleton<ZuDui>.Instance.gameObject.SetActive(false);
    }

    /// <summary>
    /// Sends the ticked ids as accepted, then hides both this panel and the ZuDui panel without
    /// waiting for the reply.
    /// </summary>
    public void AgreeBUT()
    {
        agreeAppTeam();
        this.gameObject.SetActive(false);
        MonoSingleton<ZuDui>.Instance.gameObject.SetActive(false);
    }
    public void JuJueBUT()
    {
        refuseAppTeam();
        this.gameObject.SetActive(false);
        MonoSingleton<ZuDui>.Instance.gameObject.SetActive(false);
    }
    public void CloseBUT()
    {
        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Reuses rows before creating new ones. With 5 rows and 3 applicants, rows 0–2 are filled and
    /// rows 3–4 are hidden. With 2 rows and 4 applicants, both rows are filled and 2 new rows come
    /// from the prefab. An empty list with existing rows hides them all.
    /// </summary>
    public void InitPanel(JsonData jsonData)
    {
        JsonData jsonListData = UtilJson.getData(jsonData, "TeamAppList");
        // The rows' ticks are cleared below, so the ids ticked on an earlier list go too.
        AddRoleStr.Length = 0;
        if (listParent.childCount > 0)
        {
            // At least one row is spare here, so the second loop only hides rows.
            if (listParent.childCount > jsonListData.Count)
            {
                for (int i = 0; i < jsonListData.Count; i++)
                {
                    DuiWuRoleData _duidata = new DuiWuRoleData();
                    _duidata.initDuiWu2(jsonListData[i]);
                    Transform tran = listParent.GetChild(i);
                    tran.gameObject.SetActive(true);
                    tran.SetParent(listParent);
                    tran.localScale = Vector3.one;
                    initChengYuan(tran.transform, _duidata);
                }

                for (int i = jsonListData.Count; i < listParent.childCount; i++)
                {
                    listParent.GetChild(i).gameObject.SetActive(false);
                }
            }
            else
            {
                // Rows are equal to or fewer than applicants, so every existing row is filled
                // before any new one is made.
                for (int i = 0; i < listParent.childCount; i++)
                {
                    DuiWuRoleData _duidata = new DuiWuRoleData();
                    _duidata.initDuiWu2(jsonListData[i]);
                    Transform tran = listParent.GetChild(i);
                    tran.gameObject.SetActive(true);
                    tran.SetParent(listParent);
                    tran.localScale = Vector3.one;
                    initChengYuan(tran.transform, _duidata);
                }

                for (int i = listParent.childCount; i < jsonListData.Count; i++)
                {
                    DuiWuRoleData _duidata = new DuiWuRoleData();
                    _duidata.initDuiWu2(jsonListData[i]);
                    GameObject gameObj = GameAuxiliary.getPrefabUI("yaoqingChenyun");
                    gameObj.transform.SetParent(listParent);
                    gameObj.transform.localScale = Vector3.one;
                    initChengYuan(gameObj.transform, _duidata);
                }
            }
        }
        else
        {
            for (int i = 0; i < jsonListData.Count; i++)
            {
                DuiWuRoleData _duidata = new DuiWuRoleData();
                _duidata.initDuiWu2(jsonListData[i]);
                GameObject gameObj = GameAuxiliary.getPrefabUI("yaoqingChenyun");
                gameObj.transform.SetParent(listParent);
                gameObj.transform.localScale = Vector3.one;
                initChengYuan(gameObj.transform, _duidata);
            }
        }
        listParent.GetComponent<GridLayoutGroup>().enabled = true;
    }

    /// <summary>
    /// Row children are read by index: 2 is the tick toggle, 3 is the name and 4 is the guild name.
    /// The prefab must keep that order.
    /// </summary>
    public void initChengYuan(Transform tran, DuiWuRoleData _duidata)
    {
        tran.GetChild(3).GetComponent<Text>().text = _duidata.Name;
        tran.GetChild(4).GetComponent<Text>().text = _duidata.GuildName;
        // Earlier listeners and the tick are cleared first, so a row that is filled again only
        // selects its current applicant.
        Toggle toggle = tran.GetChild(2).GetComponent<Toggle>();
        toggle.onValueChanged.RemoveAllListeners();
        toggle.isOn = false;
        // The lambda captures this row's data object, so a tick always refers to the applicant the
        // row was last filled with.
        toggle.onValueChanged.AddListener((bool value) => { OnToggleClick(value, _duidata.RoleId); });
    }

    /// <summary>
    /// Ids are kept bar-delimited, and a bar is added at the front before searching, so id 2 does
    /// not match inside "12|". For example, "12|7|" with 12 unticked becomes "|7|" after Replace,
    /// and then "7|" once the leading bar is cut off.
    /// </summary>
    public void OnToggleClick(bool value,int id)
    {
        Debug.Log("toggle change " + (value ? "On" : "Off")+id);

        if (value)
        {
            // Ticking an id that is already recorded adds nothing, so there are no duplicates.
            if (!("|" + AddRoleStr.ToString()).Contains("|" + id.ToString() + "|"))
            {
                AddRoleStr.Append(id.ToString() + "|");
            }
        }
        else
        {
            string str = ("|" + AddRoleStr.ToString()).Replace("|" + id.ToString() + "|", "|");
            AddRoleStr.Length = 0;
            AddRoleStr.Append(str.Substring(1));
        }
    }
    public void agreeAppTeam()
    {
        JsonCommand cmd = new JsonCommand("team.agreeAppTeam");
        // ToString gives the command its own string, so emptying the buffer on the next line does
        // not change what is sent.
        cmd.appendParam("targetRoleId", AddRoleStr.ToString());
        AddRoleStr.Length = 0;
        GameAuxiliary.sendDataWait(cmd, agreeAppTeam_BlackCall);
    }
    /// <summary>
    /// Only reports whether the server accepted; nothing in the panel is refreshed.
    /// </summary>
    private bool agreeAppTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Same flow as agreeAppTeam, but for the refuse command, and it also sends and then clears the
    /// ticked ids.
    /// </summary>
    public void refuseAppTeam()
    {
        JsonCommand cmd = new JsonCommand("team.refuseAppTeam");
        cmd.appendParam("targetRoleId", AddRoleStr.ToString());
        AddRoleStr.Length = 0;
        GameAuxiliary.sendDataWait(cmd, refuseAppTeam_BlackCall);
    }
    private bool refuseAppTeam_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
