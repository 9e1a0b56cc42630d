/*
 * HTTP variant. initData builds an HttpConnection, a JsonDispatcher and a proxy that uses
 * JsonConvert. Because the proxy name is not "socketConnection", reads keep all bytes. initConnect
 * connects synchronously, then calls threadRun.
 */
using UnityEngine;

namespace WW
{
    /// <summary>
    /// http连接组件
    /// </summary>
    public class HttpConnectBehaviour : ConnectBaseBehaviour
    {
        public override bool initData()
        {
            HttpConnection httpConnection = new HttpConnection(serverIP, port);
            dispather = new JsonDispatcher();
            proxy = new ConnectionProxy(httpConnection, new JsonConvert(), new ConnectionProxy.CntGetDataHandler(dispather.dispatch), "HttpConnectBehaviour");
            return true;
        }

        public override bool initConnect()
        {
            proxy.startConnnectSyn();
            proxy.connectStart();
            return true;
        }
    }
}
