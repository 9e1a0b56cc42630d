/*
 * Holds text and image slots for an equipment stats panel; init takes an item and its row but only
 * clears the title.
 */
using UnityEngine;
using UnityEngine.UI;

public class packEquipmentCon : MonoBehaviour
{
    public Text titleName;
    public Image type;
    public Text defenseText;
    public Text magicDefenseText;
    public Text physicsAttText;
    public Text magicAttText;
    public Text wayText;
    // Start is called before the first frame update
    void Start()
    {

    }

    public void init(WW.CQPackData ititem, WW.cq_info_stditems myStd)
    {
        titleName.text = "";
    }
}
