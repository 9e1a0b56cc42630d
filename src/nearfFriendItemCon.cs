/*
 * Renders one row of the nearby-player scroll list used for adding friends. ScrollCellIndex reads
 * the entry at the given index from CQGameVariable.needPlayerDataScrllList and shows its name,
 * level, power and a job icon. It keeps the entry so the add button can send its id through
 * addFriendCon.sendAddFriends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using WW;

public class nearfFriendItemCon : MonoBehaviour
{
    public Text nameText;
    public Image jobIcon;
    public Text levelText;
    public Text fightingText;
    public Button addButton;
    privatePlayerData myData;

    void ScrollCellIndex(int dex)
    {
        // Removing before adding leaves exactly one listener, even though ScrollCellIndex runs
        // each time the row is reused for a new index.
        addButton.onClick.RemoveListener(addButtonInit);
        addButton.onClick.AddListener(addButtonInit);
        privatePlayerData itFriend = CQGameVariable.needPlayerDataScrllList[dex];
        myData = itFriend;
        this.init(itFriend.Id, itFriend.Name, itFriend.JobId, itFriend.Level, itFriend.Power);
    }

    public void init(int id, string name, int jobs, int level, int fighting)
    {
        nameText.text = name;
        levelText.text = level.ToString();
        fightingText.text = fighting.ToString();
        jobIcon.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(jobs));

    }

    public void addButtonInit()
    {
        Log.log("添加好友按钮");
        // addFriendCon is found by scene search on each click; if it is absent, no request is
        // sent.
        addFriendCon af = GameObject.FindObjectOfType<addFriendCon>();
        if (af != null)
        {
            af.sendAddFriends(myData.Id);
        }
    }
}
