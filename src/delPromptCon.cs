/*
 * Asks before bulk-deleting mail. Cancel only hides the dialog. Confirm sends the
 * role.batchDelMail command and hides the dialog at once, without waiting for the reply.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class delPromptCon : MonoBehaviour
{
    public Button cancelButton;
    public Button determineButton;
    void Start()
    {
        cancelButton.onClick.AddListener(cancelButtonInit);
        determineButton.onClick.AddListener(determineButtonInit);
    }


    public void cancelButtonInit()
    {
        closeView();
    }

    public void determineButtonInit()
    {
        sendBatchDelMail();
        closeView();
    }
    void closeView()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    #region 批量删除没有附件并且已经读取过的邮件
    public void sendBatchDelMail()
    {
        Log.log("批量删除邮件没有附件已经读取过的邮件");
        GameAuxiliary.sendDataWait(new JsonCommand("role.batchDelMail"), batchDelMailBreak);
    }

    /// <summary>
    /// On success the reply refreshes the first friendMallCon found in the scene; the returned bool
    /// is only the success flag.
    /// </summary>
    public bool batchDelMailBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("批量删除邮件没有附件已经读取过的邮件");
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
