/*
 * Fills one row of the ranking. init looks up the cq_info_nobilityrank table row whose id is the
 * given rank and shows its rank number, name and description. The player-specific columns come
 * from itData when it is present. Without itData, ranks other than 5 show zeros, while rank 5
 * shows only the noRankText hint.
 */
using UnityEngine;
using UnityEngine.UI;
using WW;

public class governmentItemCon : MonoBehaviour
{
    public Text rankText;
    public Text nameText;
    public Text prestigeValueText;
    public Text acquisitionText;
    public Text noRankText;

    void Start()
    {

    }

    public void init(governmentData itData, int ranl, string name, int prestigeValue, int acquisition)
    {
        // ranl is used directly as the table id for the lookup.
        cq_info_nobilityrank gd = GameData.getInstance.getTableByID<cq_info_nobilityrank>(TABLE_NAME.cq_info_nobilityrank, ranl);
        // Example: a table rank of 2 gives "No2." followed by a coloured "  *" suffix.
        rankText.text = "No" + gd.Rank.ToString() + "." + GameColor.getQualityColorsUGUIStringLable(colorType.LanMiao, "  *");
        rankText.color = GameColor.getColor(colorType.Yellow);

        acquisitionText.text = gd.Name + " " + gd.Desc;
        acquisitionText.color = GameColor.getColor(colorType.DarkGreen);

        if (itData != null)
        {
            // noRankText is cleared on filled rows so a reused row does not keep the rank-5 hint.
            noRankText.text = "";
            nameText.text = name + GameColor.getQualityColorsUGUIStringLable(colorType.LanMiao, "  *");
            nameText.color = GameColor.getColor(colorType.Blue);

            prestigeValueText.text = prestigeValue.ToString() + GameColor.getQualityColorsUGUIStringLable(colorType.LanMiao, "  *");
            prestigeValueText.color = GameColor.getColor(colorType.Purple);
        }else
        {
            // For rank 5 without data, nameText and prestigeValueText are not written, so they
            // keep whatever the row showed before.
            if(ranl != 5)
            {
            noRankText.text = "";
            nameText.text = "0" + GameColor.getQualityColorsUGUIStringLable(colorType.LanMiao, "  *");
            prestigeValueText.text = "0" + GameColor.getQualityColorsUGUIStringLable(colorType.LanMiao, "  *");
            prestigeValueText.color = GameColor.getColor(colorType.Purple);
            }else
            {
                noRankText.text = "身上有声望点 自动获得封号";
                noRankText.color =  GameColor.getColor(colorType.LanMiao);
            }
        }
    }
}
