/*
 * Renders one row of a player list with an add-friend button, reading the entry at the index
 * ScrollCellIndex receives from CQGameVariable.needPlayerDataScrllList. The add button sends the
 * stored entry's id through the addFriendCon found in the scene, if there is one.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class recentlyFriendItemCon : MonoBehaviour
{
    public Text nameText;
    public Image jobIcon;
    public Text levelText;

    public Text fightingText;

    public Button addButton;
    privatePlayerData myData;
    void ScrollCellIndex(int dex)
    {
        // Remove-then-add means repeated ScrollCellIndex calls on a reused row leave one listener,
        // not one per call.
        addButton.onClick.RemoveListener(addButtonInit);
        addButton.onClick.AddListener(addButtonInit);
        privatePlayerData itFriend = CQGameVariable.needPlayerDataScrllList[dex];
        myData = itFriend;
        this.init(itFriend.Id, itFriend.Name, itFriend.JobId, itFriend.Level, itFriend.Level);
    }

    public void init(int id, string name, int jobs, int level, int fighting)
    {
        nameText.text = name;
        levelText.text = level.ToString();
        fightingText.text = fighting.ToString();
    }

    public void addButtonInit()
    {
        addFriendCon af = GameObject.FindObjectOfType<addFriendCon>();
        if (af != null)
        {
            af.sendAddFriends(myData.Id);
        }
    }
}
