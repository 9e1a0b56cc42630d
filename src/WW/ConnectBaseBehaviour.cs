/*
 * Base MonoBehaviour that holds the server address, proxy and dispatcher for one connection type.
 * Subclasses create the proxy and dispatcher in initData and open the connection in initConnect.
 * startConnect then runs a coroutine that calls proxy.mainLoop about every 10 ms. Closing drops
 * the proxy without reconnecting, and destroying the component closes it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Net.Sockets;

namespace WW
{
    /// <summary>
    ///  服务器命令的基类
    /// </summary>
    public abstract class ConnectBaseBehaviour : MonoBehaviour
    {
        /// <summary>
        /// 服务器地址
        /// </summary>
        protected string serverIP;

        protected string serverIPhttp;

        protected string serverIPsocket;

        /// <summary>
        /// 与服务器端口
        /// </summary>
        protected int port;

        private int porthttp;

        private int portsocket;

        /// <summary>
        /// 代理类
        /// </summary>
        protected ConnectionProxy proxy;

        /// <summary>
        /// 指令分发器
        /// </summary>
        protected ICommandDispatcher dispather;

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <returns></returns>
        public abstract bool initData();
        /// <summary>
        /// 初始化连接
        /// </summary>
        /// <returns></returns>
        public abstract bool initConnect();


        public string ServerIP
        {
            get {
                return serverIP;
            }
            set {
                serverIP = value;
            }
        }

       


        public int Port
        {
            get {
                return port;
            }
            set
            {
                port = value;
            }
        }



        public ConnectionProxy Proxy
        {
            get { return proxy; }
            set { proxy = value; }
        }

        public ICommandDispatcher Dispather
        {
            get { return dispather; }
            set { dispather = value; }
        }


        protected int Porthttp
        {
            get { return porthttp; }
            set { porthttp = value; }
        }

        protected int Portsocket
        {
            get { return portsocket; }
            set { portsocket = value; }
        }



        /// <summary>
        /// 开始连接
        /// </summary>
        public void startConnect()
        {
            // Each call starts one more polling coroutine, so repeated calls poll the proxy more
            // than once per frame.
            StartCoroutine(mainLoop());
        }


        public System.Collections.IEnumerator mainLoop()
        {
            while (true)
            {
                try
                {
                    // A null proxy leaves the loop idle instead of ending it. Exceptions are
                    // logged, so one bad pass does not stop polling.
                    if (proxy != null)
                        proxy.mainLoop();
                }
                catch (Exception ex)
                {
                    Log.error(ex);
                }
                // WaitForSeconds uses scaled time, so polling pauses while Time.timeScale is 0.
                yield return new WaitForSeconds(0.01f);
            }

        }


        /// <summary>
        /// 关闭链接
        /// </summary>
        public void closeConnnect()
        {
            if (proxy != null) 
            {
                proxy.closeConnnect(false);
                // Setting the proxy to null makes the polling coroutine idle and turns
                // setConnnectRunning into a no-op.
                proxy = null;
            }
        }

        /// <summary>
        /// 设置运行状态
        /// </summary>
        /// <param name="isBool"></param>
        public void setConnnectRunning(bool isBool)
        {
            if (proxy != null)
            {
                proxy.setConnnectRunning(isBool);
            }
        }


        /// <summary>
        /// Destruction closes the proxy without reconnecting.
        /// </summary>
        private void OnDestroy()
        {
            closeConnnect();
        }
    }
}
