/*
 * Controls one row in the mail list. ScrollCellIndex or init binds a mailItemData to the row,
 * showing its title, its date and an unread marker. Clicking highlights the row and opens the
 * details panel through mailInterfaceCon and particulars. For an unread mail it also sends
 * role.readMail, whose success callback refreshes the marker and notifies friendMallCon.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;
using WW.Quavidor;

public class mailItemCon : MonoBehaviour
{
    public Text titlelabel;//标题
    public Button thisButton;
    public Image hintImage;
    public Text timeText;
    public Image chosseBack;
    mailItemData myMail;
    /// <summary>
    /// Index the row was bound with; click only uses it for logging.
    /// </summary>
    int idCount;

    void Start()
    {
        thisButton.onClick.AddListener(click);
    }
    //ScrollCell对象函数初始化
    void ScrollCellIndex(int dex)
    {
        // The GameObject is renamed to its list index before the mail at that index in
        // CQGameVariable.mailDatasScrllList is bound.
        this.gameObject.name = dex.ToString();
        var a = CQGameVariable.mailDatasScrllList[dex];
        init(dex,a);
    }

    public void init(int id, mailItemData itMail)
    {
        idCount = id;
        myMail = itMail;
        setNewMail();
        titlelabel.text = itMail.Title;

        long creatTime = itMail.CreateTime;
        isShowChooseBack(false);
    
        timeCount(creatTime);
    }

    void timeCount(long timeNum)
    {
        // The stored creation time is divided by 1000 with integer division before UtilTime
        // converts it, so 12345 becomes 12 and the remainder is dropped.
        long num = timeNum/1000;
        DateTime dt = UtilTime.ConvertIntDatetime(num);
        timeText.text = dt.ToString("yyyy-MM-dd");
        Log.log("loginServerCurrentDta() "+dt.ToString("yyyy-MM-dd"));
    }

    /// <summary>
    /// item邮件发送点击
    /// </summary>
    public void click()
    {
        Log.log("邮件" + idCount);
        Log.log("打开邮件");
        isShowChooseBack(true);
        CQGameSet.initMailItem(gameObject);
        
        mailInterfaceCon obc = FindObjectOfType<mailInterfaceCon>();
        if (obc != null)
        {
            obc.setBoolParticulars(true);
        }
        particulars obcParticulars = FindObjectOfType<particulars>();
        if (obcParticulars != null)
        {
            obcParticulars.setContent(myMail);
        }
        // IsRead == -1 marks an unread mail. Only those send role.readMail, and the marker is
        // hidden before the reply arrives.
        if (myMail.IsRead == -1)
        {
            hintImage.gameObject.SetActive(false);
            sendReadMailBreak();
        }
    }
    public void setMailImage(bool isShow)
    {
        if (hintImage != null)
        {
            hintImage.gameObject.SetActive(isShow);
        }
    }
    public void setNewMail()
    {
        if (myMail.IsRead == -1)
        {
            setMailImage(true);
        }
        else
        {
            setMailImage(false);
        }
    }
    public void isShowChooseBack(bool isShow)
    {
        chosseBack.gameObject.SetActive(isShow);
    }
    /// <summary>
    /// 发送读取没有附件的邮件
    /// </summary>
    public void sendReadMailBreak()
    {
        Log.log("读取没有附件的邮件");
        JsonCommand jc = new JsonCommand("role.readMail");
        jc.appendParam("mailId", myMail.MailId);
        GameAuxiliary.sendDataWait(jc, readMailBreak);
    }
    /// <summary>
    /// 读取没有附件的邮件
    /// </summary>
    public bool readMailBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("读取没有附件的邮件");
            // setNewMail recomputes the marker from myMail.IsRead as it stands after the reply.
            setNewMail();
            friendMallCon friendCon = FindObjectOfType<friendMallCon>();
            if (friendCon != null)
            {
                friendCon.setFastDel();
            }
        }
        return data.isSuccess();
    }
}
