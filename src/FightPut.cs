/*
 * Shows a card's name and level next to a countdown label. A card's name comes from the
 * info_card_new table and its level from the role's own card record. Once init has set isStart,
 * Update acts only while a TimeCount is held in a. It refreshes the label from that timer and
 * destroys the whole GameObject when the timer reports completion.
 */
using UnityEngine;
using WW;

public class FightPut : MonoBehaviour
{
    public UILabel label;
    public UISprite pic;
    public UILabel level;
    public UILabel _name;

    int times = 0;
    bool isStart = false;

    TimeCount a;

    int sign = 0;
    void Update()
    {
        if (isStart)
        {
            if (a == null)
            {
                return;
            }
            else
            {
                if (a.isComplete)
                {
                    // The return stops the label update from running on an object already queued
                    // for destruction.
                    GameObject.Destroy(gameObject);
                    return;
                }
                // Updates the text only every sixth frame, such as frames 6, 12 and 18, rather
                // than every frame.
                if (UnityEngine.Time.frameCount % 6 == 0)
                {
                    label.text = a.getMath4to5LeftTime.ToString();
                }
            }
        }
    }

    public void init(int infoId)
    {
        int b = GameVariable.noviceXinShou;

        isStart = true;

        info_card_new ss = (info_card_new)GameData.getInstance.getTableByID(WW.TABLE_NAME.info_card_new, infoId);

        pic.gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        _name.text = ss.Name;
        // Level number followed by translated string 100019; getCard must find a card for infoId
        // or this line fails.
        level.text = GameVariable.Roler.getCard(infoId).Level.ToString() + GameTranslation.getTranslationStr(100019);//"本";

        // Label depth one above the sprite keeps the countdown text drawn over the picture.
        pic.depth = 100;
        label.depth = 101;
    }
    /// <summary>
    /// Unlike the single-argument overload, the caller chooses whether the countdown runs, and the
    /// object is moved onto the UI layer.
    /// </summary>
    public void init(int infoId,bool noStart)
    {
        isStart = noStart;

        if (sign==0)
        {
            sign = 1;
            int rs = GameVariable.noviceXinShou_2;
            if (rs < 10)
            {
                int b = GameVariable.noviceXinShou;
            }
        }
        info_card_new ss = (info_card_new)GameData.getInstance.getTableByID(WW.TABLE_NAME.info_card_new, infoId);

        pic.gameObject.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);

        _name.text = ss.Name;
        level.text = GameVariable.Roler.getCard(infoId).Level.ToString() + GameTranslation.getTranslationStr(100019);//"本";

        GameAuxiliary.changeLayer(this.gameObject, layerString.ui);

        pic.depth = 100;
        label.depth = 101;

    }
}
