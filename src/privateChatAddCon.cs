/*
 * Panel for adding a private-chat contact. Four toggles at indices 0–3 switch among four content
 * panels. setTypeScreen turns one on, disables that toggle and shows its panel. addPrivate copies
 * addPlayerData into a new record, stores it through UtilJsonCommandData, closes the panel and
 * asks privateChatScreenCon to rebuild its list.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class privateChatAddCon : MonoBehaviour
{
    public List<Toggle> typeToggle;
    public List<GameObject> typeConter;
    public List<GameObject> liaotianAllList;

    public GameObject itPrivetCont;
    public Button privateButton;
    public Button closeButton;
    public privatePlayerData addPlayerData;

    void Start()
    {
        // Each list needs at least four entries. Start opens on the first category.
        typeToggle[0].onValueChanged.AddListener(latelyToggle);
        typeToggle[1].onValueChanged.AddListener(guildMemberToggle);
        typeToggle[2].onValueChanged.AddListener(nearbyToggle);
        typeToggle[3].onValueChanged.AddListener(enemyToggle);

        this.closeButton.onClick.AddListener(closeButtonInit);
        this.privateButton.onClick.AddListener(addPrivate);
        this.setTypeScreen(true, false, false, false);
    }




    public void latelyToggle(bool arg0)
    {
        // Setting isOn inside setTypeScreen fires these handlers with false for the toggles turned
        // off. Ignoring false keeps setTypeScreen from running again.
        if (arg0)
        {
            this.setTypeScreen(true, false, false, false);
        }
    }
    public void guildMemberToggle(bool arg0)
    {
        if (arg0)
        {
            this.setTypeScreen(false, true, false, false);
        }
    }
    public void nearbyToggle(bool arg0)
    {
        if (arg0)
        {
            this.setTypeScreen(false, false, true, false);
        }
    }
    public void enemyToggle(bool arg0)
    {
        if (arg0)
        {
            this.setTypeScreen(false, false, false, true);
        }
    }

    public void setTypeScreen(bool isShow, bool isShow_2, bool isShow_3, bool isShow_4)
    {
        typeToggle[0].isOn = isShow;
        typeToggle[1].isOn = isShow_2;
        typeToggle[2].isOn = isShow_3;
        typeToggle[3].isOn = isShow_4;
        // The active toggle is disabled so it cannot be switched off directly.
        typeToggle[0].enabled = !isShow;
        typeToggle[1].enabled = !isShow_2;
        typeToggle[2].enabled = !isShow_3;
        typeToggle[3].enabled = !isShow_4;
        typeConter[0].SetActive(isShow);
        typeConter[1].SetActive(isShow_2);
        typeConter[2].SetActive(isShow_3);
        typeConter[3].SetActive(isShow_4);

    }


    public void addPrivate()
    {
        // Does nothing when no player is set.
        if (this.addPlayerData != null)
        {
            addPrivateData(this.addPlayerData.Id, this.addPlayerData.Name, this.addPlayerData.GuildName, this.addPlayerData.JobId);
        }
    }

    public void addPrivateData(int id, string name, string guildName, int jobId)
    {
        privatePlayerData newPlayer = new privatePlayerData();
        newPlayer.Id = id;
        newPlayer.Name = name;
        newPlayer.GuildName = guildName;
        newPlayer.JobId = jobId;

        UtilJsonCommandData.addPrivatePlayerData(newPlayer.Id, newPlayer);
        // The panel closes before the chat list is rebuilt.
        this.closeButtonInit();
        privateChatScreenCon screenCon = FindObjectOfType<privateChatScreenCon>();
        if (screenCon != null)
        {
            screenCon.setPrivateItem();
        }
    }

    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
