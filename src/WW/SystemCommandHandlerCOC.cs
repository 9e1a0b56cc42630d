/*
 * Handles two system replies. getBaseUrl forwards a successful response to the
 * init_4_Server_selection object found in the scene. linkMainServer stores the returned token in
 * GameVariable.playerToken.
 */
using System;
using LitJson;
using UnityEngine;

//添加命令这里
namespace WW
{

    public class SystemCommandHandlerCOC :IJsonCommandHandler
    {
         
        public bool getBaseUrl(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {            //拿到控制脚本

          // FindObjectOfType returns null when no such object is active; the reply is then
          // accepted but not forwarded.
          init_4_Server_selection _4_Server_selection = UnityEngine.Object.FindObjectOfType<init_4_Server_selection>();
                if (_4_Server_selection != null)
                {
                    _4_Server_selection.getBaseUrl_Net_Ok(receiveData);
                    Log.warn("成功取得 4号控制脚本, 开始更新服务器数据");

                }
            }
            return receiveData.isSuccess();//取得服务器数据成功接受
        }




        /// <summary>
        /// 和平台连接心跳返回
        /// </summary>
        /// <param name="receiveData"></param>
        /// <returns></returns>
        public bool linkMainServer(JsonReceiveData receiveData)
        {
            if (receiveData.isSuccess())
            {
                JsonData data = receiveData.Data;

                GameVariable.playerToken = UtilJson.getStr(data,"token");
                if(UtilJson.hasNode(data, "realPlatformType"))
                {
                    int t = UtilJson.getInt(data, "realPlatformType");
                }
              

            }
            else
            {
                Log.warn("连接失败!!!!");
            }

            // Returns true even when the link failed; only the warning log reflects the failure.
            return true;
        }
    }
}
