/*
 * Builds one line of the main-view notice chat. The line is the channel's display label, then the
 * sender name in brackets tinted with the channel's name colour, then the message. ScrollCellIndex
 * reads the entry at the given index from CQGameVariable.noticeChatList; initText takes the entry
 * directly.
 */
using UnityEngine;
using UnityEngine.UI;
using WW.UI;

using WW;

public class mainChatItemCon : MonoBehaviour
{
    public InlineText textCon;

    private void ScrollCellIndex(int dex)
    {
        roleChatRceData chatData = CQGameVariable.noticeChatList[dex];
        // Here the message's Channel value is used directly as the table id, without remapping.
        cq_info_channel itchatInfoChannel = WW.GameData.getInstance.getTableByID<cq_info_channel>(WW.TABLE_NAME.cq_info_channel, chatData.Channel);

        string contend = itchatInfoChannel.Channel;

        string coloredName = GameColor.getQualityColorsUGUIStringLable_2(GameColor.HexToColor(itchatInfoChannel.NameColor), chatData.RoleName);
        GameColor.getQualityColorsUGUIStringLable_2(GameColor.HexToColor(itchatInfoChannel.WordColor), chatData.Contend);

        // This path adds a space after the closing bracket; initText joins the name and message
        // without one.
        textCon.text = contend + "[" + coloredName + "] " + chatData.Contend;

    }


    public void initText(WW.roleChatRceData chatData)
    {
        cq_info_channel itchatInfoChannel = WW.GameData.getInstance.getTableByID<cq_info_channel>(WW.TABLE_NAME.cq_info_channel, chatData.Channel);

        string contend = itchatInfoChannel.Channel;

        string coloredName = GameColor.getQualityColorsUGUIStringLable_2(GameColor.HexToColor(itchatInfoChannel.NameColor), chatData.RoleName);
        GameColor.getQualityColorsUGUIStringLable_2(GameColor.HexToColor(itchatInfoChannel.WordColor), chatData.Contend);

        textCon.text = contend + "[" + coloredName + "]" + chatData.Contend;

    }
}
