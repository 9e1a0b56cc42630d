/*
 * Sends four equipment requests to the server (low-level strengthen, high-level strengthen, bless
 * weapon and forge) and takes each reply in its own callback. Each send method builds a
 * JsonCommand carrying one integer and hands it to GameAuxiliary.sendDataWait with the matching
 * callback. Each callback returns only the reply's success flag. No state is kept between calls.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using WW;

public class backUpLevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    public void sendLowLevelStrength(int equipId)
    {
        JsonCommand jsonObj = new JsonCommand("role.lowLevelStrength");
        // The server reads the equipment under the key "equipId"; the high-level request uses the
        // same key.
        jsonObj.appendParam("equipId", equipId);

        GameAuxiliary.sendDataWait(jsonObj, lowLevelStrengthBreck);


    }
    public bool lowLevelStrengthBreck(ReceiveData data)
    {
        if (data.isSuccess())
        {
            //强化成功
        }

        return data.isSuccess();
    }



    public void sendHighLevelStrength(int equipId)
    {
        JsonCommand jsonObj = new JsonCommand("role.highLevelStrength");
        jsonObj.appendParam("equipId", equipId);

        GameAuxiliary.sendDataWait(jsonObj, highLevelStrengthBreak);


    }
    public bool highLevelStrengthBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            //强化成功
        }

        return data.isSuccess();
    }


    public void sendBlessWeapon(int item)
    {
        JsonCommand jsonObj = new JsonCommand("role.blessWeapon");
        // This request carries its value under the key "item" rather than an equipment id.
        jsonObj.appendParam("item", item);

        GameAuxiliary.sendDataWait(jsonObj, blessWeaponBreak);


    }
    public bool blessWeaponBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            //强化成功
        }

        return data.isSuccess();
    }




    public void sendForgeEquip(int forgeId)
    {
        JsonCommand jsonObj = new JsonCommand("role.forgeEquip");
        jsonObj.appendParam("forgeId", forgeId);

        GameAuxiliary.sendDataWait(jsonObj, forgeEquipBreak);


    }
    public bool forgeEquipBreak(ReceiveData data)
    {
        if (data.isSuccess())
        {
            //强化成功
        }

        return data.isSuccess();
    }
}
