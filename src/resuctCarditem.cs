/*
 * Shows one card in the fight result view from an id#level string such as 105#3. A nonzero id sets
 * the card's PicBig sprite, and a nonzero level sets the label to the level plus a translated
 * suffix, coloured by that level.
 */
using System;
using UnityEngine;
using WW;

public class resuctCarditem : MonoBehaviour {
    public UISprite cardHead;
    public UILabel cardLevel;

    void Start () {
		
    }
   public  void init(string cardlist) {
        int[] idAndHun = UtilTools.splitInts(cardlist, '#', StringSplitOptions.RemoveEmptyEntries);

        if (idAndHun[0] != 0 && idAndHun != null) {
            info_card_new cageInfo =  GameData.getInstance.getTableByID<info_card_new>(TABLE_NAME.info_card_new, idAndHun[0]);
            UtilPic.setUISprite(cageInfo.PicBig() + "", cardHead);
        }


        if (idAndHun != null && idAndHun.Length > 1 && idAndHun[1] != 0) {
                cardLevel.text = idAndHun[1]+ GameTranslation.getTranslationStr(100240);
                cardLevel.color = GameColor.getColor((colorType)idAndHun[1]);
        }
        cardHead.height = 75;
        cardHead.width = 60;

    }
}
