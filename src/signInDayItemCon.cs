/*
 * Shows one day of the sign-in list and handles clicks on it. signInAwardCon calls init with the
 * row's day, the current day and the signed-in flag. init looks up the reward item and picks one
 * of three looks by comparing the row's day with the current day. Clicking today's row before
 * signing in sends acti.confirmSignIn, and a successful reply sets the shared CurrentSignIn flag;
 * any other click opens the detail view for the reward item.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class signInDayItemCon : MonoBehaviour {

    public Text dayNumText;
    public Text goodNameText;
    public Image goodIcon;
    /// <summary>
    /// Reward item found in init and passed to the detail view on click; it stays null when the
    /// lookup fails.
    /// </summary>
    cq_info_stditems my_Std = null;
    public Image back;
    public Image receivedShade;
    public Image receivedText;

    public int myThidDay = 0;
    public int myDayNum = 0;
    public bool myIsReceived = false;
    public int myCountNum = 0;
    cq_info_signin mySignin;

    public GameObject equipmentAnimator;

    private void Awake()
    {
        // Needs a Button on the same object, whose clicks go to onThisButton.
        gameObject.GetComponent<Button>().onClick.AddListener(onThisButton);
    }

    //签到
    public void init(int dayNum,bool isReceived,int thidDay,cq_info_signin itSignin,int countNum)
    {
        // Below, myThidDay receives this row's day and myDayNum receives the current day, the
        // reverse of the parameter names.
        mySignin = itSignin;
        //日期
        myThidDay = dayNum;
        //是否签到
        myIsReceived = isReceived;
        //第几天
        myDayNum = thidDay;
        myCountNum = countNum;
        cq_info_activity_price it = GameData.getInstance.getTableByID<cq_info_activity_price>(TABLE_NAME.cq_info_activity_price, itSignin.Price);
        if (it != null)
        {
            int[] _params = UtilTools.splitInts(it.Items, '#');

            // Items holds '#'-separated integers, and the first is the reward's item id; the price
            // row is looked up by the sign-in entry's Price.
            cq_info_stditems goodData = GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, _params[0]);
            my_Std = goodData;
            if (goodData != null)
            {
                goodNameText.text = goodData.Name;
                goodNameText.color = GameColor.getColor((colorType)(goodData.Quality));
                goodIcon.sprite = UtilPic.setUGUISprite("Texture/prop/" + goodData.Looks);
                //设置图片显示
                #region 图片显示
                SpriteAnimator equipmentAnimatorSprite = equipmentAnimator.GetComponent<SpriteAnimator>();
                if (equipmentAnimatorSprite != null)
                {
                    equipmentAnimatorSprite.Init(goodData.Quality);
                }

                #endregion
            }
            else
            {
                Log.log("该道具不存在");
            }
        }



        // With current day 6, rows 7 and up are future rows with a red label such as [ 7/30 ] and
        // no received mark. Row 6 shows the mark only once signed in. Rows 1 to 5 always show the
        // mark, hide the shade and show the back image.
        if (dayNum > thidDay)
        {
            //未签到
            boolIsReceived(false);
            receivedShade.gameObject.SetActive(true); 
            back.gameObject.SetActive(false);
            dayNumText.text = "[ " + dayNum.ToString() + "/" + countNum + " ]";
            dayNumText.color = GameColor.getColor(colorType.Red);

        }
        else if(dayNum == thidDay)
        {
            if(isReceived == false)
            {
                boolIsReceived(false);
                dayNumText.text = "[ " + dayNum.ToString() + "/" + countNum + " ]";
                dayNumText.color = GameColor.getColor(colorType.Red);

            }
            else
            {
                boolIsReceived(true);
                dayNumText.text = "[ " + GameColor.getQualityColorsUGUIStringLable(colorType.Green, dayNum.ToString()) + "/" + countNum + " ]";
            }
            receivedShade.gameObject.SetActive(true);
            back.gameObject.SetActive(false);
        }
        else 
        {
            boolIsReceived(true);
            dayNumText.text = "[ " + GameColor.getQualityColorsUGUIStringLable(colorType.Green, dayNum.ToString()) + "/" + countNum + " ]";
            receivedShade.gameObject.SetActive(false);
            back.gameObject.SetActive(true);
        }
    }

    public void boolIsReceived(bool isShow)
    {
        //已领取
        receivedText.gameObject.SetActive(isShow);
    }

    public void sendSignIn()
    {
        boolIsReceived(true);
        // The row is marked as received before the server replies; the shared flag changes only in
        // sendConfirmBreak.
        dayNumText.text = "[ " + GameColor.getQualityColorsUGUIStringLable(colorType.Green, myThidDay.ToString()) + "/" + myCountNum + " ]";
        sendConfirm();
    }

    //点击选择
    public void onThisButton()
    {
        // Only today's row can sign in; once CurrentSignIn is true, today's row opens the detail
        // view like the others.
        if(myThidDay == myDayNum)
        {
            if (!CQGameVariable.mySignInData.CurrentSignIn)
            {
                sendSignIn();
            }
            else if (CQGameVariable.mySignInData.CurrentSignIn)
            {
                //已经签到，显示道具详情
                chongzhifulicon chongzhifuli = FindObjectOfType<chongzhifulicon>();
                if (chongzhifuli != null)
                {
                    // The detail parent is shown first so that packDetails can then be found and
                    // filled, since FindObjectOfType does not return inactive objects.
                    chongzhifuli.setPackDetailsParentBool(true);
                }
                packDetails itPackDetails = FindObjectOfType<packDetails>();
                if (itPackDetails != null)
                {
                    itPackDetails.init(null, my_Std, propDetailsEnumType.otherView);
                }
            }
        }
        else
        {
            Log.log("点击自身");
            chongzhifulicon chongzhifuli = FindObjectOfType<chongzhifulicon>();
            if (chongzhifuli != null)
            {
                chongzhifuli.setPackDetailsParentBool(true);
            }
            packDetails itPackDetails = FindObjectOfType<packDetails>();
            if (itPackDetails != null)
            {
                itPackDetails.init(null, my_Std, propDetailsEnumType.otherView);
            }
        }
    }

    public void sendConfirm()
    {
        JsonCommand cmd = new JsonCommand("acti.confirmSignIn");
        GameAuxiliary.sendDataWait(cmd, sendConfirmBreak);
    }

    public bool sendConfirmBreak(ReceiveData data)
    {
        bool success = data.isSuccess();

        if (success)
        {
            UGUIUtilTips.showTips("签到成功!");
            // Setting the shared flag here makes later clicks on today's row show details instead
            // of signing in again.
            CQGameVariable.mySignInData.CurrentSignIn = true;
        }

        return success;
    }
}
