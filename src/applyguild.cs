/*
 * Binds one row of the guild application list to a JSON record and lets the user select or accept
 * that applicant. Init copies roleName, level, job, power and online into texts[0..4], keeps the
 * name, level and roleId, and records the roleId in CQGuildApplyPanel.roleAdd. XuanZhongBut moves
 * the shared CQGuild highlight onto this row and fills the shared applychengyuan popup.
 * applyButton sends the same guild.agreeApplyJoin request directly. Both buttons read fields that
 * Init sets, so the row must have been through Init before either is used.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class applyguild : MonoBehaviour
{
    public Button xuanzhongBut;
    /// <summary>
    /// Must hold at least five Text elements; Init writes indices 0 to 4 in the order name, level,
    /// job, power, online.
    /// </summary>
    public Text[] texts;
    public Button applyButton;
    private int roleId;
    private string roleName;
    private int level;
    private string headPic;
    /// <summary>
    /// Init gives roleId and _roleId the same value; _roleId feeds the popup and roleAdd, and
    /// roleId feeds the request.
    /// </summary>
    private int _roleId;

    public virtual void OnEnable()
    {

    }

    public virtual void Start()
    {
        xuanzhongBut.onClick.AddListener(XuanZhongBut);
    }
    void Awake()
    {
        if (applyButton != null)
        {
            this.applyButton.onClick.AddListener(applyButtonInit);
        }
    }

    public virtual void Init(object obj)
    {
        // obj is expected to be a JsonData; for any other type the cast yields null.
        JsonData jsondata = obj as JsonData;
        texts[0].text = UtilJson.getStr(jsondata, "roleName");
        this.roleName = texts[0].text;
        texts[1].text = UtilJson.getInt(jsondata, "level").ToString();
        this.level = UtilJson.getInt(jsondata, "level");
        texts[2].text = UtilJson.getInt(jsondata, "job").ToString();
        texts[3].text = UtilJson.getInt(jsondata, "power").ToString();
        texts[4].text = UtilJson.getInt(jsondata, "online").ToString();
        this._roleId = UtilJson.getInt(jsondata, "roleId");
        this.roleId = this._roleId;
        // Ids are kept in roleAdd as "id|"; the test below matches whole delimited ids only.
        if (!("|" + CQGuildApplyPanel.Instance.roleAdd.ToString()).Contains("|" + this._roleId.ToString() + "|"))
        {
            // Example: with roleAdd "12|34|" and roleId 3, "|12|34|" has no "|3|", so "3|" is
            // appended. With roleId 34 nothing is added, so calling Init again on the same row
            // adds no duplicate.
            CQGuildApplyPanel.Instance.roleAdd.Append(this._roleId.ToString() + "|");
        }
    }

    public virtual void XuanZhongBut()
    {
        Log.error("单个申请成员");
        BriraTroHelper.instance.PlaySound(audioIndex.Anniu);
        // Only one highlight object exists, so reparenting it here takes it off the previously
        // selected row. Sibling index 1 and zero local position put it after the row's first
        // child, at the row's pivot.
        CQGuild.Instance.xunazhong.transform.SetParent(this.transform);
        CQGuild.Instance.xunazhong.transform.SetSiblingIndex(1);
        CQGuild.Instance.xunazhong.GetComponent<RectTransform>().localPosition = Vector3.zero;

        CQGuild.Instance.xunazhong.SetActive(true);
        // The popup is one shared object, and each selection overwrites its level, name and
        // roleId. Its zhaomuBut therefore acts on the last row selected.
        CQGuildApplyPanel.Instance.applychengyuan.SetActive(true);
        applychengyuan a = CQGuildApplyPanel.Instance.applychengyuan.GetComponent<applychengyuan>();
        a.levelText.text = level.ToString();

        a.name_.text = roleName;
        a.roleId = this._roleId;

    }

    public void applyButtonInit()
    {
        agreeApplyJoin();
    }

    public void agreeApplyJoin()
    {

        JsonCommand command = new JsonCommand("guild.agreeApplyJoin");
        command.appendParam("roleIds", this.roleId);
        GameAuxiliary.sendDataWait(command, agreeApplyJoin_BlackCall);
    }

    private bool agreeApplyJoin_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            JsonReceiveData jdata = (JsonReceiveData)data;
            // Only replies that include "mumbers" refresh the stored guild member data; a success
            // without it still returns true.
            if (UtilJson.hasNode(jdata.Data, "mumbers"))
            {
                UtilJsonCommandData.ComMyCQGuildRoleData(UtilJson.getData(jdata.Data, "mumbers"));
                int onlineCount = UtilJson.getInt(jdata.Data, "onlineCount");
            }
            return true;
        }
        return false;
    }
}
