/*
 * Hosts the equipment strengthen and forging pages behind two toggles. On start it asks the server
 * for role.getItemEquipCoin, and on success it has the strengthen page's strengthenCon rebuild its
 * equipment list. Turning a toggle on shows its page, hides the other and locks the active toggle.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 装备强化打造
/// </summary>
public class equipUpgradeCon : MonoBehaviour
{
    public Button closeButton;
    public GameObject strengthen;

    public GameObject forging;

    public Toggle strengthenButton;
    public Toggle forgingButton;

    private void Start()
    {
        WW.Log.log("1111111111111111111111111111");
        strengthenButton.onValueChanged.AddListener(strengthenButtonInit);
        forgingButton.onValueChanged.AddListener(forgingButtonInit);
        closeButton.onClick.AddListener(closeButtonInit);
        // The listener is already attached at this point. If strengthen starts off, setting it on
        // fires strengthenButtonInit and shows the strengthen page; otherwise the pages keep their
        // scene state.
        strengthenButton.isOn = true;
        strengthenButton.enabled = false;
        GameAuxiliary.sendDataWait(new WW.JsonCommand("role.getItemEquipCoin"), sendItemEquipCoinBrake);
    }

    public bool sendItemEquipCoinBrake(ReceiveData data)
    {
        if (data.isSuccess())
        {
            strengthenCon con = strengthen.GetComponent<strengthenCon>();
            if(con != null)
            {
                con.creAllequip();
            }
          
        }
        return data.isSuccess();
    }

    public void strengthenButtonInit(bool arg0)
    {
        if (arg0)
        {
            setrengthenForging(true, false);
        }
    }

    public void forgingButtonInit(bool arg0)
    {
        if (arg0)
        {
            setrengthenForging(false, true);
        }
        
    }

    /// <summary>
    /// Disables whichever toggle is on, so the visible tab can't be clicked off.
    /// </summary>
    public void aaa(bool isShow, bool isShow_2)
    {
        strengthenButton.isOn = isShow;
        forgingButton.isOn = isShow_2;
        strengthenButton.enabled = !isShow;
        forgingButton.enabled = !isShow_2;
    }

    public void setrengthenForging(bool iShow_1, bool isShow_2)
    {
        aaa(iShow_1, isShow_2);
        strengthen.SetActive(iShow_1);
        forging.SetActive(isShow_2);
    }

    public void closeButtonInit()
    {
        if (this.gameObject != null)
        {
            this.gameObject.SetActive(false);
        }
    }
}
