/*
 * One row in the nearby-players list: init shows a player's name and level and keeps the record,
 * and a click on clooseButton shows the other-person panel through nearbyTeamCon and hands the
 * stored Id to otherPersonOperationCon.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;
public class nearbyChengyuanCon : MonoBehaviour
{
    public Text nameText,jobIcon,levelText, fightingText;
    public Button clooseButton;

    private privatePlayerData myData;
    void Start()
    {
        clooseButton.onClick.AddListener(clooseGameInit);
    }
    public void init(privatePlayerData itData)
    {
        myData = itData;
        nameText.text = itData.Name;
        levelText.text = itData.Level.ToString();
    }

    /// <summary>
    /// init must run before any click, since myData supplies the Id.
    /// </summary>
    public void clooseGameInit()
    {
        Log.log("点击");
        nearbyTeamCon tepmNearby = FindObjectOfType<nearbyTeamCon>();
        if (tepmNearby != null)
        {
            tepmNearby.setOtherPersonn(true);
        }

        otherPersonOperationCon tempOpertion = FindObjectOfType<otherPersonOperationCon>();
        if(tempOpertion != null)
        {
            tempOpertion.init(myData.Id);
        }
        


    }
   
}
