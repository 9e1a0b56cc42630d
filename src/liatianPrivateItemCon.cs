/*
 * Renders one line of a private conversation. The local player's messages are aligned right and
 * other senders' messages are aligned left. ScrollCellIndex finds the active privateChatScreenCon
 * and reads the dialogue list for its chooseId. It then renders the entry at the requested index
 * through initText, which also colours the name and message from the channel table.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using WW.UI;

using WW;


public class liatianPrivateItemCon : MonoBehaviour
{
    public Text nameText;
    public InlineText textCon;

    private void ScrollCellIndex(int dex)
    {


        privateChatScreenCon has_itCon = Object.FindObjectOfType<privateChatScreenCon>();
        if (has_itCon != null)
        {
            // A null list means there is nothing to draw, so the cell is left unchanged. The index
            // itself is not bounds-checked.
            List<WW.roleChatRceData> idialogueList = UtilJsonCommandData.getPrivateDialogueList(has_itCon.chooseId);
            if (idialogueList != null)
            {
                WW.roleChatRceData chatData = idialogueList[dex];
                initText(chatData);
            }
        }

    }

    public void initText(WW.roleChatRceData chatData)
    {
        // The sender is compared with the local role's id; a match puts both texts at the lower
        // right, like an outgoing bubble.
        if (chatData.RoleId == CQGameVariable._cqRoleBase.id)
        {
            nameText.alignment = TextAnchor.LowerRight;
            textCon.alignment = TextAnchor.LowerRight;

        }
        else
        {
            nameText.alignment = TextAnchor.LowerLeft;
            textCon.alignment = TextAnchor.LowerLeft;
        }
        nameText.text = chatData.RoleName;
        textCon.text = chatData.Contend;

        // This mapping differs from the main chat item: 1→5, 2→1, 3→3, 4→2 and 5→4. Any other
        // channel value uses row 0.
        int chatInfoChannel = 0;

        if (chatData.Channel == 1)
        {
            chatInfoChannel = 5;
        }
        else if (chatData.Channel == 2)
        {
            chatInfoChannel = 1;
        }
        else if (chatData.Channel == 3)
        {
            chatInfoChannel = 3;
        }
        else if (chatData.Channel == 4)
        {
            chatInfoChannel = 2;
        }
        else if (chatData.Channel == 5)
        {
            chatInfoChannel = 4;
        }
        cq_info_channel itchatInfoChannel = WW.GameData.getInstance.getTableByID<cq_info_channel>(WW.TABLE_NAME.cq_info_channel, chatInfoChannel);

        nameText.color = GameColor.HexToColor(itchatInfoChannel.NameColor);
        textCon.color = GameColor.HexToColor(itchatInfoChannel.WordColor);


        // Row 1 of the chat-word table supplies the InlineText itColor, just as in the main chat
        // item.
        WW.cq_info_chatWord chatWord = WW.GameData.getInstance.getTableByID<WW.cq_info_chatWord>(WW.TABLE_NAME.cq_info_chatWord, 1);
        textCon.itColor = chatWord.Color;
    }




}
