/*
 * Shows the current map's name and picture from its info_map row and an x:y position label; Start
 * fills it with map 1 at 198:920, and showMap only raises a translated tip.
 */
using UnityEngine;
using WW;

public class init_1_MainUI_MapInfo : MonoBehaviour {
    public UISprite picMap;
    public UILabel labelName;
    public UILabel labelPos;

    int mapId = 0;
    // Use this for initialization
    void Start () {
        setInfo(1);
        setPos(198,920);

    }

    public void setInfo(int mapId) {
        info_map item = GameData.getInstance.getTableByID<info_map>(TABLE_NAME.info_map,mapId);
        labelName.text = item.Name;
        UtilPic.setUISprite(item.Pic, picMap);
        this.mapId = mapId;
    }

    public void setPos(int x, int y) {
        labelPos.text = x+":"+y;
    }

    public void showMap() {
        UtilTips.showTips( GameTranslation.getTranslationStr(800073),false );
    }
}
