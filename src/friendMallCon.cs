/*
 * Controls the mail list panel. setMailItem copies the shared CQGameVariable.MailDatas dictionary
 * into mailDatasScrllList, refreshes the mailInterScroll on itScrollRecr from it, then shows
 * either the empty-list label or the quick-collect and quick-delete buttons, as CQGameSet allows.
 * Those buttons send role.getAllGoods and role.batchDelMail. On a successful reply the list is
 * rebuilt, the detail panel of any mailInterfaceCon is hidden and a tip is shown. mailInterfaceCon
 * and delPromptCon also call setMailItem after their own replies.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class friendMallCon : MonoBehaviour
{
    public GameObject mailParet;
    public List<GameObject> mailList;
    public int mailCount = 5;

    public List<mailItemData> mailDataList = new List<mailItemData>();

    public GameObject itScrollRecr;//ScrollRect
    public Button delButton;
    public Button getButton;
    public Text noMaillabel;
    void Awake()
    {
        // Both buttons start hidden and only appear once setFastDel runs on a list refresh.
        delButton.gameObject.SetActive(false);
        getButton.gameObject.SetActive(false);

    }
    void Start()
    {
        if (delButton != null)
        {
            delButton.onClick.AddListener(initDelButton);
        }
        if (getButton != null)
        {
            getButton.onClick.AddListener(initGetButton);
        }
    }

    void OnEnable()
    {

    }




    //设置邮件列表
    public void setMailItem()
    {
        // The list must be rebuilt first, because the count, the scroll refresh and setFastDel all
        // read mailDatasScrllList.
        setDataList();
        mailCount = CQGameVariable.mailDatasScrllList.Count;
        itScrollRecr.GetComponent<RENNOTIA.mailInterScroll>().on_res();
        setFastDel();

    }



    public void setFastDel()
    {
        // An empty list hides both buttons regardless of the CQGameSet checks.
        if (CQGameVariable.mailDatasScrllList.Count == 0)
        {
            noMaillabel.text = "无邮件！";
            delButton.gameObject.SetActive(false);
            getButton.gameObject.SetActive(false);
        }
        else
        {
            noMaillabel.text = "";
            if (CQGameSet.isFastGetMial())
            {
                getButton.gameObject.SetActive(true);
                Log.log("可以快速领取");
            }
            else
            {
                getButton.gameObject.SetActive(false);
            }
            if (CQGameSet.isFastDelMail())
            {
                delButton.gameObject.SetActive(true);
            }
            else
            {
                delButton.gameObject.SetActive(false);
            }
        }

    }

    public void setDataList()
    {
        if (CQGameVariable.mailDatasScrllList != null)
        {
            // Clearing before copying keeps each mail once; the order follows the dictionary's
            // enumeration.
            CQGameVariable.mailDatasScrllList.Clear();
        }
        foreach (mailItemData temuData in CQGameVariable.MailDatas.Values)
        {
            Log.log("邮件id" + temuData.MailId);
            CQGameVariable.mailDatasScrllList.Add(temuData);
        }
    }
    void setMailCount()
    {
        Log.log("数据库数据");
    }

    public void initDelButton()
    {
        // The permission is checked again at click time, so a stale visible button sends nothing.
        if (CQGameSet.isFastDelMail())
        {
            sendBatchDelMail();

        }


    }
    public void initGetButton()
    {
        if (CQGameSet.isFastGetMial())
        {
            sendGetAllGoods();
        }
    }
    public string setItems()
    {
        // Each mail's Items is prefixed with '|', so two mails with Items A and B give "|A|B".
        string canShowName = "";
        foreach (mailItemData temuData in CQGameVariable.MailDatas.Values)
        {
            string showName = "|" + temuData.Items;
            canShowName = canShowName + showName;
        }
        return canShowName;
    }

    /// <summary>
    /// The first argument controls the delete button and the second the collect button.
    /// </summary>
    public void boolGetDel(bool isShow_1, bool isShow_2)
    {
        delButton.gameObject.SetActive(isShow_1);
        getButton.gameObject.SetActive(isShow_2);
    }


    #region 批量领取邮件物品
    public void sendGetAllGoods()
    {
        Log.log("批量领取邮件物品");
        GameAuxiliary.sendDataWait(new JsonCommand("role.getAllGoods"), getAllGoodsBreak);
    }

    public bool getAllGoodsBreak(ReceiveData data)
    {
        // Nothing is refreshed on failure; the bool return is only the success flag.
        if (data.isSuccess())
        {
            Log.log("批量领取邮件物品");
            setMailItem();
            mailInterfaceCon mailinterfaceconObj = GameObject.FindObjectOfType<mailInterfaceCon>();
            if (mailinterfaceconObj != null)
            {
                mailinterfaceconObj.setBoolParticulars(false);
            }
            UGUIUtilTips.showTips("一键领取成功", true);
        }
        return data.isSuccess();
    }
    #endregion


    #region 批量删除没有附件并且已经读取过的邮件
    public void sendBatchDelMail()
    {
        Log.log("批量删除邮件没有附件已经读取过的邮件");
        GameAuxiliary.sendDataWait(new JsonCommand("role.batchDelMail"), batchDelMailBreak);
    }

    public bool batchDelMailBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("批量删除邮件没有附件已经读取过的邮件");
            setMailItem();
            mailInterfaceCon mailinterfaceconObj = GameObject.FindObjectOfType<mailInterfaceCon>();
            if (mailinterfaceconObj != null)
            {
                mailinterfaceconObj.setBoolParticulars(false);
            }
            UGUIUtilTips.showTips("一键删除成功", true);
        }
        return data.isSuccess();
    }
    #endregion

}
