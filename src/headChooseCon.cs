using UnityEngine;
using UnityEngine.UI;
using WW;

/// <summary>
/// One contact head in the private chat list (prefab Global/ui/chat/headChoose): its name and job
/// image, a choose background for the open conversation and a mark for unread messages. The
/// object is named after the contact id by the private chat screen.
/// </summary>
public class headChooseCon : MonoBehaviour
{
    public Image jobImage;

    public Text nameText;

    public Button selfButton;

    /// <summary>
    /// 选中的背景
    /// </summary>
    public Image chooseImage;

    /// <summary>
    /// 未读的提示
    /// </summary>
    public GameObject readPoint;

    private privatePlayerData myData;

    private void Start()
    {
        selfButton.onClick.AddListener(selfButtonInit);
    }

    public void init(privatePlayerData data, int chooseId)
    {
        myData = data;
        nameText.text = data.Name;
        jobImage.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(data.JobId));
        setChooseImage(data.Id == chooseId);
        if (data.Id == chooseId)
        {
            CQGameSet.initPrivateHead(this.gameObject);
        }
        isReadPlay(data.Id);
    }

    /// <summary>
    /// Opens this contact's conversation: the head is marked chosen (the one chosen before is
    /// cleared), its messages count as read and sending is enabled.
    /// </summary>
    public void selfButtonInit()
    {
        setChooseImage(true);
        CQGameSet.initPrivateHead(this.gameObject);
        myData.IsRead = 0;
        isReadPlay(myData.Id);
        chatCon itChat = FindObjectOfType<chatCon>();
        if (itChat != null)
        {
            itChat.setNoSendTextType(false, 0, "");
        }
        privateChatScreenCon screenCon = FindObjectOfType<privateChatScreenCon>();
        if (screenCon != null)
        {
            screenCon.setIdChatPrivate(myData.Id);
        }
    }

    public void setChooseImage(bool isShow)
    {
        chooseImage.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// Shows the unread mark while the contact's IsRead is 1 (set on every incoming private message).
    /// </summary>
    public void isReadPlay(int id)
    {
        privatePlayerData data = UtilJsonCommandData.getPrivateData(id);
        readPoint.SetActive(data != null && data.IsRead == 1);
    }
}
