/*
 * Renders one row of the friend scroll list and reports a click on it to friendCon.
 * ScrollCellIndex reads the entry at the given index from CQGameVariable.friendDataScrllList,
 * keeps it, and shows its name, level and fighting values. Clicking the row opens friendCon's
 * operation popup with this entry as the chosen friend.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class friendItemCon : MonoBehaviour
{
    public Text nameText;
    public Image jobIcon;
    public Text levelText;

    public Text fightingText;
    friendData myData;
    private void Start()
    {
        this.gameObject.GetComponent<Button>().onClick.AddListener(thisButton);
    }
    /// <summary>
    /// dex must lie within friendDataScrllList; an out-of-range index throws.
    /// </summary>
    void ScrollCellIndex(int dex)
    {
        // The row object is renamed to its index, so row 3 becomes "3".
        this.gameObject.name = dex.ToString();
        friendData itFriend = CQGameVariable.friendDataScrllList[dex];
        myData = itFriend;
        this.init(itFriend.Id, itFriend.Name, itFriend.Job, itFriend.Level, itFriend.Fighting);
    }

    public void init(int id, string name, int jobs, int level, int fighting)
    {
        nameText.text = name;
        levelText.text = level.ToString();
        fightingText.text = fighting.ToString();
    }

    public void thisButton()
    {
        Log.log("点击只身" + myData);
        // friendCon is found by scene search; if it is absent, the click does nothing.
        friendCon fr = GameObject.FindObjectOfType<friendCon>();
        if (fr != null)
        {
            fr.setFriendOperationBool(true);
            fr.friendOperationInit(myData);
        }
    }
}
