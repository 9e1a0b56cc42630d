/*
 * Shows an incoming trade request dialog. Each time it is enabled, it shows the name and head icon
 * of the player in CQGameVariable.beingDealId. Refusing sends result -1 and consenting sends 0,
 * and both close the dialog first. Only a successful reply to a consent opens the trade view
 * through mainInterface.
 */
using WW;
using UnityEngine;
using UnityEngine.UI;

public class requestDealCon : MonoBehaviour
{
    public Button refuseButton;
    public Button consentButton;

    public Text nameStr;
    public Image picIcon;

    private int resultCount = -1;
    void Start()
    {
        refuseButton.onClick.AddListener(refuseButtonInit);
        consentButton.onClick.AddListener(consentButtonInit);
    }

    public void OnEnable()
    {
        init();
    }

    public void init()
    {
        // If playerDic holds no object for beingDealId, the dialog closes instead of showing.
        if (CQGameVariable.playerDic[CQGameVariable.beingDealId] != null)
        {
            nameStr.text = GameColor.getQualityColorsUGUIStringLable(colorType.Yellow, CQGameVariable.playerDic[CQGameVariable.beingDealId].GetComponent<OtherPlayer>().roleName) + "请求交易";
            picIcon.sprite = UtilPic.setUGUISprite("Texture/ui/mainUI/head_" + CQGameVariable.playerDic[CQGameVariable.beingDealId].GetComponent<OtherPlayer>().job);
        }
        else
        {
            closeButton();
        }
    }
    public void refuseButtonInit()
    {
        sendAcceptTrade(CQGameVariable.beingDealId, -1);
    }

    public void consentButtonInit()
    {
        sendAcceptTrade(CQGameVariable.beingDealId, 0);
    }
    public void sendAcceptTrade(int otherId, int result)
    {
        closeButton();
        var item = new JsonCommand("role.acceptTrade");
        item.appendParam("otherId", otherId);
        item.appendParam("result", result);
        GameAuxiliary.sendDataWait(item, sendAcceptTradeBreak);
        // The reply callback checks this value, so only a consent (0) opens the trade view; it
        // starts at -1.
        resultCount = result;
    }
    public bool sendAcceptTradeBreak(ReceiveData data)
    {
        if (data.isSuccess() && resultCount == 0)
        {
            mainInterface main = FindObjectOfType<mainInterface>();
            if (main != null)
            {
                main.dealView();
            }
           
        }
        return data.isSuccess(); ;
    }

    /// <summary>
    /// This only deactivates the object; the dialog is reused and reads beingDealId again on the
    /// next enable.
    /// </summary>
    public void closeButton()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
