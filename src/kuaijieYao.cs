/*
 * Wraps an item id from cq_info_stditems: Name and SpriteName look the row up again on every read,
 * and Num asks UtilJsonData.getPropNum for the current count each time, so nothing carries over
 * between reads.
 */
using WW;
using UnityEngine;
using WW.UI;
using GameProto;

public class kuaijieYao
{
    private string name;
    private int infoId;
    private Sprite spriteName;
    private int num;
    public kuaijieYao(int _infoId)
    {
        this.infoId = _infoId;
    }

    public string Name
    {
        get {
            cq_info_stditems be = WW.GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, infoId);
            name = be.Name;
            return name;
        }
    }

    public int InfoId
    {
        get {
            return infoId;
        }
    }

    public Sprite SpriteName
    {
        get {
            cq_info_stditems be = WW.GameData.getInstance.getTableByID<cq_info_stditems>(TABLE_NAME.cq_info_stditems, infoId);
            spriteName = UtilPic.setUGUISprite("Texture/tubiao/" + be.Looks);
            return spriteName;
        }
    }

    public int Num
    {
        get {
            num = UtilJsonData.getPropNum(infoId);
            return num;
        }
    }

}
