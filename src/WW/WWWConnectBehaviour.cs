/*
 * WWW variant. initData pairs a WWWConnection with JsonConvert. initConnect marks the connection
 * established and starts its request coroutine on this component. connectStart adds nothing
 * because threadRun is a no-op.
 */
using UnityEngine;

namespace WW
{
    /// <summary>
    /// www连接组件
    /// </summary>
    public class WWWConnectBehaviour : ConnectBaseBehaviour
    {
        private WWWConnection socket;

        public override bool initData()
        {
            socket = new WWWConnection(serverIP, port);
            dispather = new JsonDispatcher();
            proxy = new ConnectionProxy(socket, new JsonConvert(), new ConnectionProxy.CntGetDataHandler(dispather.dispatch), "WWWConnectBehaviour");
            return true;
        }

        public override bool initConnect()
        {
            proxy.startConnnectSyn();
            // The coroutine runs on this component, so it stops when the component is destroyed.
            StartCoroutine(socket.netLoop());
            proxy.connectStart();
            return true;
        }
    }
}
