/*
 * Handles account-level server replies. armyUserLogin copies the server clock and user id into
 * globals. armyUserDataAll rebuilds the player's saved state from a list of keySet/valueSet pairs:
 * it first gathers the known keys into local strings, then passes each one to a padGameData,
 * padnovice or PadGameVariable initializer. Keys missing from the reply reach those initializers
 * as empty strings. The other handlers only report the success flag.
 */
using System;
using LitJson;
using UnityEngine;

namespace WW
{
public class ArmyCommandHandler : IJsonCommandHandler
{


    /// <summary>
    /// 登录
    /// </summary>
    /// <param name="receiveData"></param>
    /// <returns></returns>
    public bool armyUserLogin(JsonReceiveData receiveData)
    {
        // Login fields are read whether or not the reply reports success.
        JsonData data = UtilJson.getData(receiveData.Data, "ArmyUser");

        // A Time of 0 leaves the stored clocks unchanged. Otherwise the value is kept three ways:
        // divided by 1000 as a TimeCount (1500 gives 1.5), as an undivided TimeCount, and as the
        // raw long.
        if (receiveData.Time != 0)
        {
            long dateLong = receiveData.Time;
            global::GameVariable.serverCurrentDate = new TimeCount(dateLong / 1000.0, TIMECOUNT_TYPE.TC_T_REAL);
            global::GameVariable.serverCurrentDateHaoMiao = new TimeCount(dateLong, TIMECOUNT_TYPE.TC_T_REAL);
            global::GameVariable.serverCurrentDateTimeLong = dateLong;
        }
        // datetime is optional; when it is absent, danqianday is not called.
        if (UtilJson.hasNode(data, "datetime"))
        {
            global::padGameSet.danqianday(UtilJson.getLong(data, "datetime"));
        }
        global::PadGameVariable.userId = UtilJson.getInt(data, "userId");
        Log.log(UtilJson.getStr(data, "deviceId"));
        Log.log((object)UtilJson.getInt(data, "userId"));

        return receiveData.isSuccess();
    }





    public bool armyUserDataAll(JsonReceiveData receiveData)
    {
        string checkpointIdListstr = "";
        string heroDataListstr = "";
        string currency = "";
        string noviceDataStr = "";
        string haveToreceiveMedalstr = "";
        string checkpointEnterListstr = "";
        string choukaInfoData = "";
        string storeInfoDatastr = "";
        string strengtNum = "";
        string huifutimeNum = "";
        string giftBagTime = "";
        string xiaxianTime = "";
        string giftBagNumString = "";
        JsonData data = UtilJson.getData(receiveData.Data, "ArmyUserDataList");
        // An empty list wipes every PlayerPrefs key before the initializers below run with empty
        // strings.
        if (data.Count == 0)
        {
            Log.log("清除本地数据");
            PlayerPrefs.DeleteAll();
        }
        for (int i = 0; i < data.Count; i++)
        {
            // Unrecognised keys are ignored. If a key repeats, its last value wins because each
            // branch overwrites its string.
            string key = UtilJson.getStr(data[i], "keySet");
            string value = UtilJson.getStr(data[i], "valueSet");
            if (key == "checkpointIdList")
            {

                checkpointIdListstr = value;

            }
            else if (key == "heroDataList")
            {
                heroDataListstr = value;
            }
            else if (key == "currency")
            {
                currency = value;
            }
            else if (key == "noviceDataStr")
            {
                noviceDataStr = value;
            }
            else if (key == "haveToreceiveMedal")
            {
                haveToreceiveMedalstr = value;
            }
            else if (key == "checkpointEnterList")
            {
                checkpointEnterListstr = value;
            }
            else if (key == "choukaInfoData")
            {
                choukaInfoData = value;
            }
            else if (key == "storeInfoData")
            {
                storeInfoDatastr = value;
            }
            else if (key == "strengtNum")
            {
                strengtNum = value;
            }
            else if (key == "huifutimeNum")
            {
                huifutimeNum = value;
            }
            else if (key == "giftBagTime")
            {
                giftBagTime = value;
            }
            else if (key == "xiaxianTime")
            {
                xiaxianTime = value;
            }
            else if (key == "giftBagNumString")
            {
                giftBagNumString = value;
            }

        }

        // Every initializer is called, including those whose key never appeared, so each one must
        // cope with "".
        padGameData.initcheckpointIdListNet(checkpointIdListstr);
        padGameData.initHeroDataListNet(heroDataListstr);
        padGameData.initCurrencyNet(currency);
        padGameData.initHaveToreceiveMedalNet(haveToreceiveMedalstr);
        padGameData.initCheckpointEnterListNet(checkpointEnterListstr);

        global::padnovice.readlocalNoviceDataNet(noviceDataStr);
        padGameData.initChoukaInfoData(choukaInfoData);
        padGameData.initStoreInfoData(storeInfoDatastr);
        global::PadGameVariable.huifutimeNumStr = huifutimeNum;
        global::PadGameVariable.strengNumStr = strengtNum;
        global::PadGameVariable.giftBagTime = giftBagTime;

        // An empty xiaxianTime becomes 0. Any other value goes through long.Parse, which throws on
        // non-numeric text.
        if (xiaxianTime != "")
        {
            global::PadGameVariable.xiaxianTime = long.Parse(xiaxianTime);
        }
        else
        {
            global::PadGameVariable.xiaxianTime = 0;
        }

        if (giftBagNumString != "")
        {
            // The expected form is "count|rest". For example, "3|abc" sets giftBagNum to 3 and
            // giftBagNumString to "abc". Because empty parts are removed, both sides must be
            // non-empty: "3|" leaves a single part and a[1] throws.
            string[] a = UtilTools.splitStrs(giftBagNumString, '|', StringSplitOptions.RemoveEmptyEntries);
            global::PadGameVariable.giftBagNum = int.Parse(a[0]);
            global::PadGameVariable.giftBagNumString = a[1];
        }
        else
        {
            // With no stored value, the gift-bag count defaults to 1.
            global::PadGameVariable.giftBagNum = 1;
            global::PadGameVariable.giftBagNumString = "";
        }

        return receiveData.isSuccess();

    }

    /// <summary>
    /// This handler and the others below keep no data from the reply and only return the success
    /// flag.
    /// </summary>
    public bool armyUserDataSave(JsonReceiveData receiveData)
    {

        return receiveData.isSuccess();
    }


    public bool armyUserDataDel(JsonReceiveData receiveData)
    {

        return receiveData.isSuccess();
    }

    public bool armyOpenArea(JsonReceiveData receiveData)
    {

        return receiveData.isSuccess();
    }


    public bool armyOnlineTime(JsonReceiveData receiveData)
    {
        return receiveData.isSuccess();
    }
}
}
