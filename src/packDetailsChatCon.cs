/*
 * Fills an item-details panel from an item-table row. It sets the name, description, type label
 * and price, plus an icon loaded from a fixed path. Based on StdMode, it shows either a property
 * panel, initialised through propertyCon, or an approach panel, or neither. The close button only
 * deactivates the panel, so it can be re-shown and filled again by another init call.
 */
using UnityEngine;
using UnityEngine.UI;


using WW.UI;


public class packDetailsChatCon : MonoBehaviour
{
    public Button closeButton;
    public GameObject useOperationButton;
    public Text nameText;
    public Text levelText;
    public Text priceText;
    public Image packIcon;
    public Text typeName;
    public Text thePropsInstr;
    public GameObject property;
    public GameObject approach;

    void Start()
    {
        this.closeButton.onClick.AddListener(this.closeButtonInit);
    }

    public void init(WW.CQPackData ititem, WW.cq_info_stditems myStd)
    {
        this.nameText.text = myStd.Name;

        this.thePropsInstr.text = myStd.Descr;
        this.typeName.text = "类型：" + this.setSetNode(myStd);

        // The price is written with the default ToString formatting of Price.
        this.priceText.text = "售价：" + myStd.Price.ToString();

        this.packIcon.sprite = WW.UtilPic.setUGUISprite("Texture/UILogin/tb_1");

        // StdMode values 10, 11, 12, 13, 15 and 16 show only the property panel and pass both the
        // pack entry and the table row to propertyCon. StdMode 14 is not in this set.
        if (myStd.StdMode == 10 || myStd.StdMode == 11
            || myStd.StdMode == 12 || myStd.StdMode == 13
            || myStd.StdMode == 12 || myStd.StdMode == 12
            || myStd.StdMode == 15 || myStd.StdMode == 16)
        {
            this.setPropertyApproach(true, false);
            propertyCon itProperty = this.property.GetComponent<propertyCon>();

            if (itProperty != null)
            {
                itProperty.init(ititem, myStd);
            }
        }
        else if (myStd.StdMode == 20 || myStd.StdMode == 21
            || myStd.StdMode == 22 || myStd.StdMode == 23
            || myStd.StdMode == 24)
        {
            this.setPropertyApproach(false, true);
        }
        else
        {
            this.setPropertyApproach(false, false);
        }
    }

    /// <summary>
    /// Maps a handful of StdMode values to a type label. Unlisted values return an empty string, so
    /// StdMode 12, for example, displays just the 类型： prefix with nothing after it.
    /// </summary>
    private string setSetNode(WW.cq_info_stditems myStd)
    {
        string itStr = "";

        if (myStd.StdMode == 10)
        {
            itStr = "男衣";
        }
        else if (myStd.StdMode == 11)
        {
            itStr = "女衣";
        }
        else if (myStd.StdMode == 5)
        {
            itStr = "单手";
        }
        else if (myStd.StdMode == 6)
        {
            itStr = "双手";
        }
        else if (myStd.StdMode == 30)
        {
            itStr = "蜡烛类";
        }
        else if (myStd.StdMode == 22)
        {
            itStr = "毒药，符类";
        }
        else if (myStd.StdMode == 42)
        {
            itStr = "制作原料";
        }

        return itStr;
    }

    /// <summary>
    /// Deactivates rather than destroys, so the listener added in Start stays attached for the next
    /// showing.
    /// </summary>
    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The two flags are applied independently: the first sets the property panel, the second the
    /// approach panel.
    /// </summary>
    public void setPropertyApproach(bool isShow, bool isShow_2)
    {
        this.property.SetActive(isShow);
        this.approach.SetActive(isShow_2);
    }
}
