/*
 * Renders one chat line in the main chat list: the sender name, the message, an optional head
 * image and an optional job icon. The name and message colours come from the channel table.
 * ScrollCellIndex locates the active chatCon and reads the dialogue list for its chatTypeCount. It
 * then passes the entry at the given index to initText, which does all the rendering.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using WW.UI;

public class liaotianItemCon : MonoBehaviour
{
    public Text nameText;
    public InlineText textCon;
    public UnityEngine.UI.Image headImage;
    public Image jobTypeImage;


    private void ScrollCellIndex(int dex)
    {
        // Nothing is drawn if no chatCon is in the scene. The index is used directly, without a
        // bounds check.
        chatCon has_itCon = Object.FindObjectOfType<chatCon>();
        if (has_itCon != null)
        {
            List<WW.roleChatRceData> idialogueList = UtilJsonCommandData.getChatDialogueList(has_itCon.chatTypeCount);
            WW.roleChatRceData chatData = idialogueList[dex];
            initText(chatData);
        }
    }



    public void initText(WW.roleChatRceData chatData)
    {
        // Channel 1 shows the fixed label 系统 in place of a sender name; every other channel shows
        // RoleName.
        if (chatData.Channel == 1)
        {
            this.textCon.text = chatData.Contend;
            this.nameText.text = "系统";
        }
        else
        {
            this.textCon.text = chatData.Contend;
            this.nameText.text = chatData.RoleName;
        }
        if (this.headImage != null)
        {
            // The head sprite path is built by appending the job value to head_, for example
            // head_3 for job 3.
            this.headImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/mainUI/head_" + chatData.Job);
            WW.Log.log("Texture/ui/mainUI/head_/" + chatData.Job);
        }
            
        if (this.jobTypeImage != null)
        {
            this.jobTypeImage.sprite = WW.UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(chatData.Job));

        }

        // Channels 1–5 map to the table row with the same id; any other channel value falls
        // through to row 0.
        int chatInfoChannel = 0;

        if (chatData.Channel == 1)
        {
            chatInfoChannel = 1;
        }
        else if (chatData.Channel == 2)
        {
            chatInfoChannel = 2;
        }
        else if (chatData.Channel == 3)
        {
            chatInfoChannel = 3;
        }
        else if (chatData.Channel == 4)
        {
            chatInfoChannel = 4;
        }
        else if (chatData.Channel == 5)
        {
            chatInfoChannel = 5;
        }
        WW.cq_info_channel itchatInfoChannel = WW.GameData.getInstance.getTableByID<WW.cq_info_channel>(WW.TABLE_NAME.cq_info_channel, chatInfoChannel);

        nameText.color = WW.GameColor.HexToColor(itchatInfoChannel.NameColor);
        textCon.color = WW.GameColor.HexToColor(itchatInfoChannel.WordColor);

        // Row 1 of the chat-word table supplies the colour handed to InlineText through itColor.
        WW.cq_info_chatWord chatWord = WW.GameData.getInstance.getTableByID<WW.cq_info_chatWord>(WW.TABLE_NAME.cq_info_chatWord, 1);
        textCon.itColor = chatWord.Color;
    }
}
