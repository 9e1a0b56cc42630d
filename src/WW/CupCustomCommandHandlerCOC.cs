/*
 * Handles server replies for custom cup commands, and each method returns the reply's success flag
 * as its result. Only three methods look into the reply data: editCupCustom and getCupCustomInfo
 * build a cupCustom from the "cupCustom" node, and searchCupCustom shows a translated tip when the
 * list it finds is empty.
 */
using LitJson;

namespace WW
{
    /// <summary>
    /// 比赛频道
    /// </summary>
    public class CupCustomCommandHandlerCOC : IJsonCommandHandler
    {
        public bool editCupCustom(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
                Log.error("editCupCustom");
                JsonData json = receiveData.Data;

                // The hasNode check comes before getData, so a successful reply that lacks the
                // cupCustom node skips construction instead of reading a missing node.
                if (UtilJson.hasNode(json, "cupCustom"))
                {
                    cupCustom cupCustom_temp = new cupCustom(UtilJson.getData(json, "cupCustom"));
                }
            }

            return receiveData.isSuccess();
        }
        public bool endReadyCupCustom(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
                JsonData json = receiveData.Data;
            }

            return receiveData.isSuccess();
        }
        public bool joinCupCustom(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
            }

            return receiveData.isSuccess();
        }
        public bool getMyCustomCupInfo(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
            }

            return receiveData.isSuccess();
        }
        public bool createCupCustom(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();

            return receiveData.isSuccess();
        }

        public bool getCupCustomInfo(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
                JsonData json = receiveData.Data;

                // Same guard as in editCupCustom: the cupCustom object is built only when the node
                // exists.
                if (UtilJson.hasNode(json, "cupCustom"))
                {
                    cupCustom cupCustom_temp = new cupCustom(UtilJson.getData(json, "cupCustom"));
                }
            }

            return receiveData.isSuccess();
        }
        public bool searchCupCustom(JsonReceiveData receiveData)
        {
            bool isSuccess = receiveData.isSuccess();
            if (isSuccess)
            {
                JsonData json = receiveData.Data;

                if (UtilJson.hasNode(json, "cupCustomList"))
                {
                    // A cupCustomList that is present but empty (Count 0) shows translation entry
                    // 800053 as a tip; a missing list, or one with entries, shows nothing here.
                    if (UtilJson.getData(json, "cupCustomList").Count == 0)
                    {
                        UtilTips.showTips(GameTranslation.getTranslationStr(800053), true);
                    }
                }
            }
            // The result is the success flag alone, so an empty search still returns true.
            return receiveData.isSuccess();
        }
    }
}
