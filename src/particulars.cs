/*
 * Fills and runs the mail details panel. setContent writes the sender, title and body, lays out
 * attachment slots from the mail's Items string, and shows either a claim or a delete button.
 * Claiming and deleting send role.getGoods or role.delMail for the stored mail; on success, the
 * panel hides itself and friendMallCon reloads the mail list. Attachment slots are pooled in
 * goodsList, and boolGoldsIntroduce positions a popup next to a clicked slot.
 */
using LitJson;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using UnityEngine;
using UnityEngine.UI;
using WW;
using WW.Quavidor;

public class particulars : MonoBehaviour
{

    public Text addresserText;//发件人
    public Text headline;//标题
    public Text content;//内容
    public Button acquireButton;
    public Button deleteButton;
    public ScrollRect itMyScroll;
    public GameObject mailGoodsParent;
    public List<GameObject> goodsList;
    /// <summary>
    /// Number of attachment entries in the last mail that had attachments. setRoll uses it to
    /// decide whether the slots scroll.
    /// </summary>
    public int goodsMax = 3;

    /// <summary>
    /// Mail shown by the latest setContent. The claim and delete requests read its MailId, so
    /// setContent must run before them.
    /// </summary>
    mailItemData myMail;
    /// <summary>
    /// 包含摘录
    /// </summary>
    public GameObject goldsIntroduce;

    void Start()
    {
        if (acquireButton != null)
        {
            acquireButton.onClick.AddListener(acquireButtonInit);
        }
        if (deleteButton != null)
        {
            deleteButton.onClick.AddListener(deleteButtonInit);
        }
    }
    public void setContent(mailItemData itMail)
    {

        // The sender is taken from the cq_info_mail row whose id is the mail's Type.
        var mailData = GameData.getInstance.getTableByID<cq_info_mail>(TABLE_NAME.cq_info_mail, itMail.Type);//Mail表
        addresserText.text = "发件人:" + mailData.From;//mail表里面name对应的名字是发件人
        headline.text = itMail.Title;
        content.text = itMail.Content;
        setMailGoods(itMail);
        myMail = itMail;
        // A mail with items shows the claim button, one without shows the delete button.
        if (itMail.Items != "")
        {
            setShowGetButton(true, false);
        }
        else
        {
            setShowGetButton(false, true);
        }

    }
    string setContentString()
    {
        return "";
    }
    /// <summary>
    /// 给邮件设置物品信息
    /// </summary>
    void setMailGoods(mailItemData itMail)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            // Every pooled slot is hidden first, so slots left over from a previous mail do not
            // show.
            goodsList[i].SetActive(false);
        }
        // With an empty Items string, no slot is shown and goodsMax keeps its earlier value.
        if (itMail.Items != "")
        {
            int coutn = 0;
            // Items is split on '|' into entries, and each entry is split on '#' into integers for
            // mailGoodsCon.init. With three entries and only two pooled slots, the third entry
            // instantiates a new slot from Global/ui/mailGoods and adds it to the pool, which
            // never shrinks.
            string[] attmentList = UtilTools.splitStrs(itMail.Items, '|', StringSplitOptions.RemoveEmptyEntries);
            Log.log("当前邮件的附件" + itMail.Items + "------------" + attmentList.Length);
            goodsMax = attmentList.Length;
            for (int i = 0; i < attmentList.Length; i++)
            {
                if (attmentList[i] != null && attmentList[i] != "")
                {
                    GameObject go = null;
                    // coutn counts only non-empty entries, so filled slots stay contiguous from
                    // index 0.
                    if (coutn < goodsList.Count)
                    {
                        go = goodsList[coutn];
                    }
                    else
                    {
                        go = GameAuxiliary.getPrefab("Global/ui/mailGoods");
                        go.transform.SetParent(mailGoodsParent.GetComponent<RectTransform>());
                        goodsList.Add(go);
                    }
                    // Scale is reset to 1 after SetParent, since reparenting can leave a new slot
                    // scaled by its parent.
                    go.transform.localScale = new Vector3(1, 1, 1);
                    go.SetActive(true);
                    mailGoodsCon goCon = go.GetComponent<mailGoodsCon>();
                    if (goCon != null)
                    {
                        int[] attStrList = UtilTools.splitInts(attmentList[i], '#', StringSplitOptions.RemoveEmptyEntries);
                        goCon.init(attStrList);
                    }
                    coutn++;
                }
            }
        }
        setRoll();
    }
    /// <summary>
    /// 领取物品按钮
    /// </summary>
    public void acquireButtonInit()
    {
        Log.log("领取物品按钮");
        // The details panel hides itself and the success panel is filled from the raw Items string
        // before the claim request is sent. So the success panel shows whether or not the server
        // later accepts.
        colseButtonInit();
        mailInterfaceCon obc = FindObjectOfType<mailInterfaceCon>();
        if (obc != null)
        {
            obc.setBoolGetTheSuccess(true);
        }
        getTheSuccessCon gobol = FindObjectOfType<getTheSuccessCon>();
        if (gobol != null)
        {
            gobol.setMailGoods(myMail.Items);
        }

        sendGetGoods();
    }
    public void sendGetGoods()
    {
        Log.log("发送获取邮件的附件");
        JsonCommand jc = new JsonCommand("role.getGoods");
        jc.appendParam("mailId", myMail.MailId);
        GameAuxiliary.sendDataWait(jc, getGoodsBreak);
    }

    public bool getGoodsBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("发送获取邮件的附件");
            // On success, the panel is hidden (again, after acquireButtonInit) and friendMallCon
            // reloads the list.
            colseButtonInit();
            friendMallCon friendCon = FindObjectOfType<friendMallCon>();
            if (friendCon != null)
            {
                friendCon.setMailItem();
            }
        }
        return data.isSuccess();
    }
    /// <summary>
    /// 删除邮件按钮
    /// </summary>
    public void deleteButtonInit()
    {
        sendDelMail();
    }
    /// <summary>
    /// 发送删除邮件
    /// </summary>
    public void sendDelMail()
    {
        Log.log("发送删除邮件命令");
        JsonCommand jc = new JsonCommand("role.delMail");
        jc.appendParam("mailId", myMail.MailId);
        GameAuxiliary.sendDataWait(jc, delMailBreak);
    }

    public bool delMailBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            Log.log("发送删除邮件命令");
            colseButtonInit();
            friendMallCon friendCon = FindObjectOfType<friendMallCon>();
            if (friendCon != null)
            {
                friendCon.setMailItem();
            }
        }
        return data.isSuccess();
    }

    public void setRoll()
    {
        // Scrolling is turned on only above 6 entries: 7 enables it, while 6 or fewer disable it.
        if (goodsMax > 6)
        {
            itMyScroll.enabled = true;
        }
        else
        {
            itMyScroll.enabled = false;
        }
    }

    public void boolGoldsIntroduce(int typeCount, bool isShow, GameObject itOb)
    {
        goldsIntroduce.SetActive(isShow);

        // Only typeCount 1 repositions the popup; other values just toggle its visibility.
        if (typeCount == 1)
        {
            // The slot's x is made relative via thisXp = -(int)parentX - 391. With the parent at x
            // 0, thisXp is -391, so a slot at x 0 sits at relative 391 and the popup goes to 391 -
            // 400 = -9.
            int thisXp = -(int)mailGoodsParent.GetComponent<RectTransform>().anchoredPosition.x -391;
           
            if ((itOb.GetComponent<RectTransform>().anchoredPosition.x- thisXp )>= 213 && (itOb.GetComponent<RectTransform>().anchoredPosition.x - thisXp) <= 573 )
            {
                goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(itOb.GetComponent<RectTransform>().anchoredPosition.x - thisXp  -400, 0, 0);
            }
            else
            {
                // Outside 213..573, the popup goes to a fixed side: a relative x of 191 puts it at
                // -240, and 691 puts it at 240.
                if ((itOb.GetComponent<RectTransform>().anchoredPosition.x - thisXp )< 213)
                {
                    goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(-240, 0, 0);
                }
                else if ((itOb.GetComponent<RectTransform>().anchoredPosition.x - thisXp ) > 573)
                {
                    goldsIntroduce.GetComponent<RectTransform>().anchoredPosition = new Vector3(240, 0, 0);
                }
            }
        }
    }



    /// <summary>
    /// The first flag drives the claim button and the second drives the delete button.
    /// </summary>
    public void setShowGetButton(bool isShow, bool isShow_2)
    {
        acquireButton.gameObject.SetActive(isShow);
        deleteButton.gameObject.SetActive(isShow_2);
    }
    /// <summary>
    /// 关闭
    /// </summary>
    public void colseButtonInit()
    {
        // Hides the whole details panel; myMail stays set for the pending replies.
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

}
