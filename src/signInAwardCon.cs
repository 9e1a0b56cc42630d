/*
 * Shows a month's sign-in rewards. Each time the panel is enabled it asks the server with
 * acti.getSignIn, and on success crateSignInItem works out the current day from
 * CQGameVariable.mySignInData. It then loads the rewards whose Type matches and fills a pooled
 * list of day rows, each run by signInDayItemCon. The rows call boolPropExplainPos to show and
 * place a reward detail box, and setPropExplain fills that box from the activity price and item
 * tables.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class signInAwardCon : MonoBehaviour {

    public Button closeButton;

    public List<GameObject> signInGameList = new List<GameObject>();
    public GameObject signInParent;
    public GameObject propExplain;
    public Image goodIcon;
    public Text goodName;
    public GameObject propExplainPos;
    public Button closePropExplanin;
    public GameObject obj;
    int intMax = 30;
    public int thisDay = 0;
    Canvas canvas = null;

    private void Awake()
    {
        if (closeButton != null)
        {
            closeButton.onClick.AddListener(closeButtonInit);
        }

        closePropExplanin.onClick.AddListener(closePropExplaninInit);
    }

    private void OnEnable()
    {
        // Rows are rebuilt only after a successful reply; a failed reply leaves the earlier rows
        // as they were.
        sendGetSignIn();
    }

    public void crateSignInItem()
    {
        //在播放该功能条时，是否选择过签到(如果还没有签到时)，是则获取服务器后端本月签到天数
        if (!CQGameVariable.mySignInData.CurrentSignIn)
        {
            // Before today's sign-in, the current day is one past the days already counted, so
            // AmountDay 5 gives day 6; after signing in it is AmountDay itself.
            thisDay = CQGameVariable.mySignInData.AmountDay + 1;
        }
        else if (CQGameVariable.mySignInData.CurrentSignIn)
        {
            thisDay = CQGameVariable.mySignInData.AmountDay;
        }
        //获取服务器数据，该签到的列表

        List<cq_info_signin> signInList = setSignInDataList(CQGameVariable.mySignInData.Type);
        //创建签到列表
        int index;
        //先去调用列表条的数量
        for (int i = 0; i < signInGameList.Count; i++)
        {
            // Every pooled row is hidden first, so rows beyond the new list's length stay hidden.
            signInGameList[i].SetActive(false);
        }
        index = 0;
        foreach (cq_info_signin signInItem in signInList)
        {
            //获取的列表数量小于等于调用列表条时，直接
            GameObject itGo = null;
            //判断签到数量依次创建可调用的列表条，如果列表数量不够，则重新创建，并添加到列表
            if (index < signInGameList.Count)
            {
                // Existing rows are reused in order. A prefab is made only when the list is longer
                // than the pool, and it stays in the pool for later enables.
                itGo = signInGameList[index];
            }
            else
            {
                itGo = GameAuxiliary.getPrefab("Global/ui/signInAwardParfab/signInDayItem");
                itGo.transform.SetParent(signInParent.GetComponent<RectTransform>());
                signInGameList.Add(itGo);
            }
            itGo.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
            itGo.transform.localPosition = new Vector3(0f, 0, 0);
            itGo.SetActive(true);
            //依次添加到面板上
            signInDayItemCon thisSingIn = itGo.GetComponent<signInDayItemCon>();
            // Each row gets its 1-based day, the signed-in flag, the current day and the list
            // length; for example, the third row of 30 gets day 3 and shows 3/30.
            if (thisSingIn != null)
            {
                //服务器返回是否签到过，添加列表中的条数，上月签到天数
                thisSingIn.init(index + 1, CQGameVariable.mySignInData.CurrentSignIn, thisDay, signInItem,signInList.Count);
            }
            index++;
        }
        for (int i = 0; i < intMax; i++)
        {

        }
    }

    //设置签到列表
    public List<cq_info_signin> setSignInDataList(string type)
    {
        List<cq_info_signin> byDayList = new List<cq_info_signin>();
        Dictionary<int, IReadSql> signInList = GameData.getInstance.getTableAllData(TABLE_NAME.cq_info_signin);
        foreach (cq_info_signin it in signInList.Values)
        {
            if (type == it.Type)
            {
                // Rows follow the enumeration order of the table's values, keeping only entries of
                // the given Type.
                byDayList.Add(it);
            }
        }
        return byDayList;
    }

    //设置道具详情的相应位置
    public void boolPropExplainPos(bool isShow,Vector3 pos,int myDayNum,cq_info_signin itSignin)
    {
        //获取的是当前日期条，的相应行数
        int dayCountItem = myDayNum % 4;
        // The remainder picks one of four columns: 1 and 2 give negative x, 3 and 0 give positive
        // x. For example, day 7 gives 3 and posX 335, and day 8 gives 0 and posX 450.
        Log.log(myDayNum.ToString() + "当前在第几列" + dayCountItem);
        propExplain.SetActive(isShow);
        if (isShow)
        {
            setPropExplain(itSignin);
        }
        

        // Below, the parent's y and the row's y are each cut to int before the offset is added, so
        // fractional positions are truncated.
        Log.log(pos);
        //115 点击后的信息栏高度
        //用pos.y添上父物体的位置
        int posY = (int)signInParent.transform.localPosition.y + (int)pos.y + 115;
        int posX = 0;
        if(dayCountItem == 1)
        {
            posX = -450;
        }
        else if (dayCountItem == 2)
        {
            posX = -335;
        }
        else if (dayCountItem == 3)
        {
            posX = 335;
        }
        else if (dayCountItem == 0)
        {
            posX = 450;
        }

        setPropExplainPos(new Vector3(posX, posY, 0));
    }

    //信息条的位置
    private void setPropExplainPos(Vector3 pos)
    {
        propExplainPos.transform.localPosition = pos;
    }

    //设置道具详情
    public void setPropExplain(cq_info_signin itSignin)
    {
        cq_info_activity_price it = GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, itSignin.Id);
        if(it != null)
        {
            if(it.Equips != null && it.Equips != "")
            {
                // Equips holds '#'-separated integers and only the first is used as the item id;
                // the price row here is looked up by the sign-in entry's Id.
                int[] _params = UtilTools.splitInts(it.Equips, '#');

                cq_info_stditems goodData = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, _params[0]);
                if(goodData != null)
                {
                    goodName.text = goodData.Name;
                    goodIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + goodData.Looks);
                }
                else
                {
                    Log.log("该道具不存在");
                }
                
               
            }
        }
    }

    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    public void closePropExplaninInit()
    {
        propExplain.SetActive(false);
    }

    //获取签到面板
    public void sendGetSignIn()
    {
        // The reply handler rebuilds the rows and passes the success flag back to sendDataWait as
        // its return value.
        JsonCommand cmd = new JsonCommand("acti.getSignIn");
        GameAuxiliary.sendDataWait(cmd, sendGetSignInBreak);
    }

    public bool sendGetSignInBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            crateSignInItem();
        }

        return data.isSuccess();
    }

    //签到
    public void sendConfirm()
    {
        JsonCommand cmd = new JsonCommand("acti.confirmSignIn");
        

        GameAuxiliary.sendDataWait(cmd, sendConfirmBreak);
    }

    /// <summary>
    /// Only reports success; this panel changes no state on the reply.
    /// </summary>
    public bool sendConfirmBreak(ReceiveData data)
    {
        bool success = data.isSuccess();

        return success;
    }
    public void SetObjActive()
    {
        obj.gameObject.SetActive(false);
    }

}
