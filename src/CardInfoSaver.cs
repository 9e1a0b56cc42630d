/*
 * Holds the card id, level and slot index that BottomUI attaches to card sprites. setInfoCard
 * builds an info_card from the id, and Start renames the object to that card's data Id when
 * setInfoCard ran before it.
 */
using UnityEngine;
using QUAVIRA;

public class CardInfoSaver : MonoBehaviour {

	//卡牌信息ID
	public int infoId;
    public info_card infoCard;
    public int level;
    //对准卡牌索引
    public int index;
    UISprite uisprite;

    public void setInfoCard(int infoId,int level)
    {
        Log.log("setInfoCard infoId "+infoId);
        infoCard = new info_card(infoId);
        Log.log("infoCard infoId " + infoCard.InfoData.InfoID);
        this.level = level;
        this.infoId = infoId;
    }

	void Awake () {
		uisprite = GetComponent<UISprite>();
	}
    void Start()
    {
        if (infoCard != null) {
            name = infoCard.InfoData.Id.ToString();
        }
    }
    // Update is called once per frame
    void Update () {
        
	}
}
