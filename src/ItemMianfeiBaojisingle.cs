/*
 * Drives one row of the equipment-crit list, which runs in one of two modes. Init binds the row to
 * a cq_info_critical entry and sends "item.freeCrit" on click. Init2 binds it to a
 * cq_info_highcritical entry and sends "item.critScroll". Each Init clears the other mode's
 * callback, so the most recent Init decides which request addLevelOpen sends. Both requests carry
 * the id of the equipment in that row's slot, or 0 when the slot is empty. Each reply handler
 * reports success back to sendDataWait.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using WW;

public class ItemMianfeiBaojisingle : MonoBehaviour
{
    [HideInInspector]
    public int currentId;
    public Text nameText;
    public Button buweiBut;
    public Text buweiText;
    /// <summary>
    /// Id of the equipment currently in this row's slot; it is sent as "itemId" with either
    /// request.
    /// </summary>
    private int idItem;

    [HideInInspector]
    private cq_info_critical myit;
    private cq_info_highcritical myit2;
    private Action<int> call;
    private Action<int> call2;
    /// <summary>
    /// Row id of whichever table entry the last Init or Init2 bound; it is passed to the callback
    /// on click.
    /// </summary>
    private int id;
    // Start is called before the first frame update
    void Start()
    {
        // Start runs once, so the listener is added once even when Init or Init2 is called again
        // to rebind the row.
        buweiBut.onClick.AddListener(addLevelOpen);
    }
    public void Init(cq_info_critical it)
    {
        call2 = null;
        myit = it;
        id = it.Id;

        // When no equipment is worn in this place, idItem is reset to its unset value and the name is
        // blanked.
        if (UtilJsonData.getCqEquips(it.EquipPlace) != null)
        {
            idItem = UtilJsonData.getCqEquips(it.EquipPlace).Id;
            nameText.text = UtilJsonData.getCqEquips(it.EquipPlace).ItemName;
        }
        else
        {
            idItem = 0;
            nameText.text = "";
        }
        buweiText.text = it.Name;
        // The normal-crit handler is set here and call2 was cleared above, so a click always sends
        // freeCrit after this Init.
        call = freeCrit;
        BriraTroHelper.instance.CreateLink(buweiText);
    }

    public void Init2(cq_info_highcritical it)
    {
        // Clearing call matters because addLevelOpen checks call first; a leftover call would
        // override critScroll.
        call = null;
        myit2 = it;
        id = it.Id;

        if (UtilJsonData.getCqEquips(it.EquipPlace) != null)
        {
            idItem = UtilJsonData.getCqEquips(it.EquipPlace).Id;
            nameText.text = UtilJsonData.getCqEquips(it.EquipPlace).ItemName;
        }
        else
        {
            idItem = 0;
            nameText.text = "";
        }
        buweiText.text = it.Name;
        call2 = critScroll;
        BriraTroHelper.instance.CreateLink(buweiText);
    }
    public void addLevelOpen()
    {
        if(call!=null)
        {
            // call takes precedence; call2 only runs when call is null, and a click before any
            // Init does nothing.
            call(id);
        }
        else
        {
            if(call2!=null)
            {
                call2(id);
            }
        }


    }
    public void freeCrit(int id)
    {
        var jsonCommand = new JsonCommand("item.freeCrit");
        jsonCommand.appendParam("itemId", idItem);
        jsonCommand.appendParam("id", id);
        GameAuxiliary.sendDataWait(jsonCommand, freeCrit_BlackCall);
    }
    public bool freeCrit_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            var _data = (data as JsonReceiveData).Data;
        }
        // Returns the success flag to sendDataWait; no UI is updated from the reply here.
        return data.isSuccess();
    }

    public void critScroll(int id)
    {
        var jsonCommand = new JsonCommand("item.critScroll");
        jsonCommand.appendParam("itemId", idItem);
        jsonCommand.appendParam("id", id);
        GameAuxiliary.sendDataWait(jsonCommand, critScroll_BlackCall);
    }
    public bool critScroll_BlackCall(ReceiveData data)
    {
        if (data.isSuccess())
        {
            var _data = (data as JsonReceiveData).Data;
        }
        return data.isSuccess();
    }



}
