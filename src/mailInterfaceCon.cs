/*
 * Acts as the top-level mail window. Each time it is enabled it requests the full mail list with
 * role.getList and hides the detail panel, and a successful reply makes the friendMallCon in the
 * scene rebuild its list. It also offers show and hide helpers for the detail, success and
 * batch-delete panels, which other mail controllers call.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class mailInterfaceCon : MonoBehaviour
{
    public Button closeButton;//关闭邮件系统按钮

    public GameObject particularsGame;//邮件详细界面

    public GameObject getTheSuccess;//获取成功界面

    public GameObject batchDel;//批量删除界面

    void Start()
    {
        closeButton.onClick.AddListener(closeButtonInit);
    }
    void OnEnable()
    {
        sendGetList();
        if (particularsGame != null)
        {
            setBoolParticulars(false);
        }
    }

    public void setBoolParticulars(bool isShow)
    {
        // Unlike the other helpers this one has no null check, so particularsGame must be
        // assigned.
        particularsGame.SetActive(isShow);
    }

    public void setBoolGetTheSuccess(bool isShow)
    {
        if (getTheSuccess != null)
        {
            getTheSuccess.SetActive(isShow);
        }
    }
    public void setBatchDel(bool isShow)
    {
        if (batchDel != null)
        {
            batchDel.SetActive(isShow);
        }
    }
    public int isNewMail()
    {
        int num = 0;
        foreach (mailItemData temuData in CQGameVariable.MailDatas.Values)
        {
            // Counts mails whose IsRead is -1; other values don't count.
            if (temuData.IsRead == -1)
            {
                num++;
            }
        }
        return num;
    }

    #region 关闭界面
    public void closeButtonInit()
    {

        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
    public void OnSettingButtonClick()
    {
        // iTween moves the object to position (0,0,0) over one second.
        iTween.MoveTo(this.gameObject, iTween.Hash("time", 1f, "position", new Vector3(0f, 0, 0)));
    }
    #endregion



    #region 发送请求所有邮件
    public void sendGetList()
    {
        Log.log("发送请求所有邮件命令");
        GameAuxiliary.sendDataWait(new JsonCommand("role.getList"), getListBreak);
    }

    public bool getListBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("邮件所有数据");
            friendMallCon friendMallConObj = GameObject.FindObjectOfType<friendMallCon>();
            if (friendMallConObj != null)
            {
                friendMallConObj.setMailItem();
            }
        }
        return data.isSuccess();
    }

    #endregion
}
