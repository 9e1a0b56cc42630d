/*
 * Fills one row of the invite list. init stores the player id and fills the name, level, power and
 * job icon. The add button then finds a YaoQing object in the scene and passes that stored id to
 * its YaoQingBUT.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
public class zuiduyaoqingItemCon : MonoBehaviour {

    public Text nameText;
    public Image jobIcon;

    public Text levelText;
    public Text fightingText;
    public Button addButton;
    private int myId;

    void Awake()
    {
        // The button is optional; when it is not assigned the row is display-only.
        if (addButton != null)
        {
            addButton.onClick.AddListener(addButtonInit);
        }
    }

    public void init(int id,string name,int jobs,int level,int fighting)
    {
        myId = id;
        nameText.text = name;
        levelText.text = level.ToString();
        fightingText.text = fighting.ToString();
        // The icon path is a fixed folder prefix followed by the name CQGameSet.setJobImage
        // returns for the job value.
        jobIcon.sprite = UtilPic.setUGUISprite("Texture/ui/pictureUI/smallTitle/" + CQGameSet.setJobImage(jobs));

    }

    public void addButtonInit()
    {
        // Searches the scene on every click. If no YaoQing is found, the click does nothing.
        YaoQing _ZuDui = GameObject.FindObjectOfType<YaoQing>();
        if (_ZuDui != null)
        {
            _ZuDui.YaoQingBUT(myId);
        }
    }
}
