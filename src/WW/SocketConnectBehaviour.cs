/*
 * Socket variant. initData builds a SocketConnection, a JsonDispatcher and a proxy that uses
 * SocketConvert, named "socketConnection" so reads drop 4 bytes. initConnect also registers a
 * repeating 3-second check that opens the network dialog when the connection's error counter
 * trips. It then connects synchronously and starts the socket threads.
 */
using System;
using UnityEngine;

namespace WW
{
    /// <summary>
    /// socket连接组件
    /// </summary>
    public class SocketConnectBehaviour : ConnectBaseBehaviour
    {
        private SocketConnection socketConnection;

        /// <summary>
        /// 连接检测计时器编号
        /// </summary>
        private int goSendPingIndex;

        private JsonCommand command;

        public SocketConnection SocketConnection
        {
            get { return socketConnection; }
            set { socketConnection = value; }
        }

        public override bool initData()
        {
            socketConnection = new SocketConnection(serverIP, port);
            dispather = new JsonDispatcher();
            proxy = new ConnectionProxy(socketConnection, new SocketConvert(), new ConnectionProxy.CntGetDataHandler(dispather.dispatch), "socketConnection");
            return true;
        }

        public override bool initConnect()
        {
            removeInvokeManager();
            // The old timer is removed first, so repeated initConnect calls, such as from
            // reSocketConnect, do not stack checks.
            goSendPingIndex = InvokeManager.addTimeCount(new System.Action(goSendPing), 3f, InvokeManager.FOREVER);
            proxy.startConnnectSyn();
            proxy.connectStart();
            return true;
        }

        /// <summary>
        /// 定时检测连接状态，异常时弹出网络提示框
        /// </summary>
        private void goSendPing()
        {
            if (socketConnection != null)
            {
                // checkErrorState counts down on every tick. With a 3-second period it returns
                // true on every 10th tick, about every 30 seconds. The dialog opens only while the
                // global connected flag is set and the dialog is not already showing.
                if (socketConnection.checkErrorState() && GameLoadInitial.isConnet && !NetTanKuang.instance.isShowing())
                {
                    NetTanKuang.instance.SetFirst(true);
                }
            }
            else
            {
                // Without a connection the repeating timer removes itself.
                removeInvokeManager();
            }
        }

        public void removeInvokeManager()
        {
            InvokeManager.removeTimeCount(goSendPingIndex);
        }

        public bool putNotify(ReceiveData data)
        {
            return data.isSuccess();
        }

        private void sendPing()
        {
            command = new JsonCommand("fight.startFight");
            // The send time is recorded before the command is queued.
            UtilFight.nowSendPingTime = Time.realtimeSinceStartup;
            command.appendParam("fightId", GameVariable.fightData.FightID);
            GameAuxiliary.sendDataWait(command, new Func<ReceiveData, bool>(Ping_BlackCall));
        }

        private bool Ping_BlackCall(ReceiveData data)
        {
            Debug.LogError(MonoHelper.PrintLog + "ping");
            return data.isSuccess();
        }
    }
}
