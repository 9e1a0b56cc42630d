/*
 * Shows one nearby player in the nearby list and starts a trade request with them. init stores the
 * privatePlayerData, writes the name and level, and loads a job icon sprite from a path built by
 * CQGameSet.setJobImage. The trade button runs requestButtonInit, which checks the player's
 * presence and distance in the scene and the local deal state before it sends role.findTrade.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
public class fujingrenjiaoyiCon : MonoBehaviour
{
    public Text nameStr;
    public Text levelText;
    public Image jobImage;
    public Button jiaoYiButton;
    privatePlayerData myData;
    void Awake()
    {
        if (jiaoYiButton != null)
        {
            this.jiaoYiButton.onClick.AddListener(jiaoYiButtonInit);
        }
    }

    public void init(privatePlayerData itData)
    {
        myData = itData;
        nameStr.text = itData.Name;
        levelText.text = itData.Level.ToString();
        jobImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(itData.JobId));
    }

    public void jiaoYiButtonInit()
    {
        Log.log("请求交易");
        requestButtonInit(myData);
    }

    /// <summary>
    /// Trade is requested only within 20 units of the local player and only when no trade is open
    /// or the last one has ended; a player absent from playerDic is treated as out of range.
    /// </summary>
    public void requestButtonInit(privatePlayerData itData)
    {
        Log.log("请求交易");

        if (!CQGameVariable.playerDic.ContainsKey(itData.Id))
        {
            UGUIUtilTips.showTips("超出交易范围", true);
            return;
        }
        // Distance is between the world positions of the local player and the other player. The
        // test is strict: 15 units passes, and exactly 20 fails.
        float dis = Vector3.Distance(CQGameVariable._cqplayer.transform.position, CQGameVariable.playerDic[itData.Id].transform.position); ;
        if (dis < 20f)
        {
            // When the player is in range but a trade is in another state, no request is sent, but
            // the ZuDui panel below is still closed.
            if (CQGameVariable.myDealStateType == dealStateType.dealNo || CQGameVariable.myDealStateType == dealStateType.dealEnd)
            {
                sendFindTrade(itData.Id);
            }

            ZuDui burden = GameObject.FindObjectOfType<ZuDui>();
            if (burden != null)
            {
                burden.CloseBUT();
            }
        }else
        {
            UGUIUtilTips.showTips("超出交易范围", true);
        }
    }

    public void sendFindTrade(int otherId)
    {
        JsonCommand command = new JsonCommand("role.findTrade");
        command.appendParam("otherId", otherId);
        // beingDealId is set before the request goes out, whatever the reply turns out to be.
        CQGameVariable.beingDealId = otherId;
        GameAuxiliary.sendDataWait(command, sendFindTradeBread);
    }

    public bool sendFindTradeBread(ReceiveData data)
    {
        // The reply handler only returns the success flag; no UI changes here.
        bool issus = data.isSuccess();
        return data.isSuccess();
    }
}
