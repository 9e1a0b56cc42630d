/*
 * One selectable row in a player list for a new private chat. init shows the player's name, clears
 * the guild text, keeps the data and hides the selection mark. A click marks the row, passes its
 * object to CQGameSet.initAddPayer and hands the data to the first active privateChatAddCon found.
 */
using UnityEngine;
using UnityEngine.UI;
using com.ab.pojo;
using UnityEngine.Events;
using WW;


public class addPlayerItemCon : MonoBehaviour
{
    public Text nameText;
    public Text guildName;
    public Image headIcon;
    public Image chooseIcon;
    public privatePlayerData myItem;

    public Button selfButton;
    // Use this for initialization
    void Start()
    {

        selfButton.onClick.AddListener(selfButtonInit);
    }

    public void init(privatePlayerData itItem)
    {
        nameText.text = itItem.Name;
        guildName.text = "";
        myItem = itItem;
        setShooseIcon(false);
    }

    public void selfButtonInit()
    {
        setShooseIcon(true);
        CQGameSet.initAddPayer(gameObject);

        privateChatAddCon chatAdd = FindObjectOfType<privateChatAddCon>();
        if (chatAdd != null)
        {
            chatAdd.addPlayerData = myItem;
        }
    }

    public void setShooseIcon(bool isShow)
    {
        chooseIcon.gameObject.SetActive(isShow);
    }
}
