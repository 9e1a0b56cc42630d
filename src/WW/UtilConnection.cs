/*
 * Static hub for networking. httpConnect and socketConnect set up the matching component on the
 * eternal GameObject and keep its proxy in a static field. sendData and sendDataWait route
 * commands to those proxies. sendDataWait also records a NetWaitCommand under the command's
 * service name, shows a wait screen and starts a timeout timer. notifyMsg, subscribed to each
 * dispatcher, matches replies to those waits by service name, cancels their timers and calls their
 * callbacks. connectTimeout resends the latest command up to twice before hiding the wait screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using WW;

namespace WW
{
    /// <summary>
    /// 网络接口
    /// </summary>
    public class UtilConnection : MonoBehaviour 
    {
        /// <summary>
        /// 网络连接对象
        /// </summary>
        public static ConnectionProxy connection = null;

        /// <summary>
        /// Set by httpConnect. Used for type-2 sends by sendDataWait and for any type other than 1
        /// by sendData.
        /// </summary>
        public static ConnectionProxy connectionhttp = null;

        /// <summary>
        /// Set by socketConnect. Used by sendData for type 1 and by sendDataWait for any type other
        /// than 2.
        /// </summary>
        public static ConnectionProxy connectionsocket = null;


        /// <summary>
        /// 等待画面
        /// </summary>
        public static GameObject waitScreen = null;
        /// <summary>
        /// 等待画面对应的prefab位置
        /// </summary>
        public static string waitScreenPath = "";

        /// <summary>
        /// 发送数据前如果需要停止发送其他数据，就将这个对象赋值
        /// </summary>
        public static NetWaitCommand waitCommand = null;

        /// <summary>
        /// 存储正在等待返回的数据
        /// </summary>
        public static Dictionary<string, NetWaitCommand> waitCommandDic = new Dictionary<string, NetWaitCommand>();

        /// <summary>
        /// Scratch list refilled from the dictionary keys at each notifyMsg call.
        /// </summary>
        public static List<string> waitCommandList = new List<string> ();

        /// <summary>
        /// 当前玩家id
        /// </summary>
        public static string PlayerId;

        /// <summary>
        /// Server IPs keyed by ServerType. addServerIPLists replaces an existing entry.
        /// </summary>
        private static Dictionary<ServerType, string> serverIPLists = new Dictionary<ServerType, string>();

        /// <summary>
        /// 初始化等待画面
        /// </summary>
        private static void getwaitScreen()
        {
            // The prefab is loaded only once. With an empty path no screen exists, and
            // activeWaitScreen and deactiveWaitScreen do nothing.
            if (waitScreen == null && !waitScreenPath.Equals(string.Empty))
            {
                waitScreen = UnityEngine.Object.Instantiate(Resources.Load(waitScreenPath)) as GameObject;
                // DontDestroyOnLoad keeps the screen across scene loads. It starts hidden.
                DontDestroyOnLoad(waitScreen);
                waitScreen.SetActive(false);
            }
        }

        /// <summary>
        /// 初始化连接
        /// </summary>
        public static bool initConnect()
        {
            // Only prepares the wait screen. It always returns true.
            getwaitScreen();
            return true;
        }

        public static void addServerIPLists(ServerType name, string IP)
        {
            if (serverIPLists.ContainsKey(name))
            {
                serverIPLists[name] = IP;
            }
            else
            {
                serverIPLists.Add(name, IP);
            }
           
        }

        public static string getServerIP(ServerType name)
        {
            // An unregistered type throws KeyNotFoundException.
            return serverIPLists[name];
        }
        private static string serverIP;

        public static string ServerIp
        {
            get { return UtilConnection.serverIP; }
            set { UtilConnection.serverIP = value; }
        }
        private static int serverPort;

        public static int ServerPort
        {
            get { return UtilConnection.serverPort; }
            set { UtilConnection.serverPort = value; }
        }

        private static Type type;

        public static Type Type
        {
            get { return UtilConnection.type; }
            set { UtilConnection.type = value; }
        }

        public static void setIpPort(string serverIP, int serverPort)
        {
            UtilConnection.ServerIp = serverIP;
            UtilConnection.ServerPort = serverPort;
        }
        /// <summary>
        /// 已http连接
        /// </summary>
        /// <returns></returns>
        public static bool httpConnect(ReceiveNotify receiveCallBack = null)
        {
            // Reuses the HttpConnectBehaviour on the eternal GameObject if one exists, otherwise
            // adds it.
            GameObject eternalGameObject = EternalGameObject.getInstance();
            HttpConnectBehaviour httpConnectBehaviour = eternalGameObject.GetComponent<HttpConnectBehaviour>();
            if (httpConnectBehaviour == null)
            {
                httpConnectBehaviour = eternalGameObject.AddComponent<HttpConnectBehaviour>();
            }
            httpConnectBehaviour.ServerIP = serverIP;
            httpConnectBehaviour.Port = serverPort;
            // initData replaces Dispather and Proxy, so the handlers must be subscribed after it.
            // Handlers on an earlier dispatcher are not carried over.
            httpConnectBehaviour.initData();
            httpConnectBehaviour.Dispather.receiveNotify += notifyMsg;
            if (receiveCallBack != null)
            {
                httpConnectBehaviour.Dispather.receiveNotify += receiveCallBack;
            }

            // The proxy is stored before initConnect, which connects synchronously and calls
            // threadRun. startConnect then starts polling.
            connectionhttp = httpConnectBehaviour.Proxy;
            httpConnectBehaviour.initConnect();
            httpConnectBehaviour.startConnect();

            //标志
            isSocket = false;

            return true;
        }
        private static bool isSocket = false;
        /// <summary>
        /// 使用socket连接
        /// </summary>
        /// <returns></returns>
        public static bool socketConnect(ReceiveNotify receiveCallBack = null)
        {
            // Same sequence as httpConnect, with a fresh SocketConnection and proxy on each call.
            GameObject eternalGameObject = EternalGameObject.getInstance();
            SocketConnectBehaviour socketConnectBehaviour = eternalGameObject.GetComponent<SocketConnectBehaviour>();
            if (socketConnectBehaviour == null)
            {
                socketConnectBehaviour = eternalGameObject.AddComponent<SocketConnectBehaviour>();
            }
            socketConnectBehaviour.ServerIP = serverIP;
            socketConnectBehaviour.Port = serverPort;
            socketConnectBehaviour.initData();
            socketConnectBehaviour.Dispather.receiveNotify += notifyMsg;
            if (receiveCallBack != null)
            {
                socketConnectBehaviour.Dispather.receiveNotify += receiveCallBack;
            }

            connectionsocket = socketConnectBehaviour.Proxy;
            socketConnectBehaviour.initConnect();
            socketConnectBehaviour.startConnect();

            isSocket = true;

            return true;
        }
        /// <summary>
        /// Does not close the socket. It clears the running flag and the closing flag through the
        /// proxy, then resets the global connected flag. Nothing happens if the eternal GameObject
        /// is null.
        /// </summary>
        public static bool sockeClose()
        {
            GameObject eternalGameObject = EternalGameObject.getInstance();
            if(eternalGameObject != null)
            {
                SocketConnectBehaviour socketConnectBehaviour = eternalGameObject.GetComponent<SocketConnectBehaviour>();
                if (socketConnectBehaviour != null)
                {
                    socketConnectBehaviour.setConnnectRunning(false);
                    
                }
                isSocket= false;
                GameLoadInitial.isConnet = false;
            }
            return true;
        }

        /// <summary>
        /// 重新连接
        /// </summary>
        public static bool reSocketConnect()
        {
            GameObject eternalGameObject = EternalGameObject.getInstance();

            // Reuses the existing proxy and dispatcher: no initData, so the subscriptions stay.
            // Without a socket component the method does nothing.
            SocketConnectBehaviour socketConnectBehaviour = eternalGameObject.GetComponent<SocketConnectBehaviour>();
            if (socketConnectBehaviour != null)
            {
                // Queues the reconnect tip on a 2-second timer.
                InvokeManager.addTimeCount(new System.Action(tipsReSocketConnet), 2f, 1);
                socketConnectBehaviour.initConnect();
                socketConnectBehaviour.startConnect();

                isSocket = true;
            }

            return true;
        }

        private static void tipsReSocketConnet()
        {
            UtilTips.showTips(GameTranslation.getTranslationStr(800096), true);
        }
        /// <summary>
        /// 返回数据处理函数
        /// </summary>
        /// <param name="data"></param>
        public static void notifyMsg(ReceiveData data)
        {
            if (waitCommandDic.Count > 0)
            {
                try
                {
                    // The keys are copied first, so removing entries inside the loop does not
                    // break dictionary enumeration.
                    waitCommandList.Clear();
                    foreach (string str in waitCommandDic.Keys)
                    {
                        if (!waitCommandList.Contains(str))
                        {
                            waitCommandList.Add(str);
                        }
                    }

                    for (int i = 0; i < waitCommandList.Count; i ++)
                    {
                        // Matching is by exact service name. Keys are unique, so at most one wait
                        // is served.
                        if (data.Service == waitCommandList[i])
                        {
                            NetWaitCommand command = waitCommandDic[data.Service];
                            // The timeout timer is cancelled before the callback runs, so
                            // connectTimeout does not fire for a reply that already arrived.
                            InvokeManager.removeTimeCount(command.TimeCountIndex);

                            if (command != null)
                            {
                                command.notify(data);
                                // A reply resets the resend counter, so the next timeout again
                                // allows two resends.
                                resendTime = 0;
                                command = null;
                                waitCommandDic.Remove(waitCommandList[i]);
                            }
                        }
                    }

                }
                catch(Exception ex)
                {
                    Log.error(ex);
                }
            }
        }

        /// <summary>
        /// 隐藏等待画面
        /// </summary>
        public static void deactiveWaitScreen()
        {
            getwaitScreen();
            if (waitScreen != null)
            {
                // Hides through NGUITools.SetActive, which also changes the screen's child
                // objects.
                NGUITools.SetActive(waitScreen, false);
            }
        }

        /// <summary>
        /// 激活等待画面
        /// </summary>
        public static void activeWaitScreen()
        {
            getwaitScreen();
            if (waitScreen != null)
            {
                NGUITools.SetActive(waitScreen, true);
            }
        }

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="type">传送方式 1为socket，2为http</param>
        public static bool sendData(JsonCommand data, int type = 1)
        {
            // Type 1 goes over the socket. Any other value, not just 2, goes over http.
            if (type == 1)
            {
                connectionsocket.sendData(data.ToString());
            }
            else
            {
                connectionhttp.sendData(data.ToString());
            }
            return true;
        }



        /// <summary>
        /// 网络超时，回调方法
        /// </summary>
        private static int resendTime = 0;
        public static void connectTimeout()
        {
            Log.error("网络延时时调用的回调方法");

            Log.log("reconnect");
            // Trace: the first timeout resends (0→1), the second resends (1→2), and the third
            // hides the wait screen and resets to 0.
            if (resendTime < 2)
            {
                Log.log("reconnect 1");
                resend();
                padGameSet.httpBug();
                resendTime++;
            }
            else
            {
                Log.log("reconnect 2");
                deactiveWaitScreen();
                resendTime = 0;
            }
        }

        public static void resend()
        {
            // A resend happens only when the latest wait's service is still pending, meaning no
            // reply has removed it.
            if (waitCommand != null && waitCommandDic.ContainsKey(waitCommand.SendData.Service))
            {
                Log.log("resend 2");
                // The stored time and type are reused. waitCommand is replaced, but the dictionary
                // entry stays and the new timer is removed.
                sendDataWait(waitCommand.SendData, waitCommand.Func, waitCommand.Time,waitCommand.Type);
            }
        }


        /// <summary>
        /// 发送指令并激活等待画面
        /// </summary>
        /// <param name="data">发送指令</param>
        /// <param name="methodCall">回调方法,调用此方法中会移除服务器返回服务名为data.Service的方法和等待画面</param>
        /// <param name="type">传送方式 1为socket，2为http</param>
        public static bool sendDataWait(JsonCommand data, Func<ReceiveData, bool> methodCall, int type)
        {
            // This overload fixes the timeout at 5 seconds.
            sendDataWait(data, methodCall, 5f,type);
            return true;
        }


        public static bool sendDataWait(JsonCommand data, Func<ReceiveData, bool> methodCall,float waitTime,int type = 1)
        {
            // waitCommand always holds the latest request, even when its service is already
            // pending.
            waitCommand = new NetWaitCommand(data.Service, methodCall);
            waitCommand.SendData = data;
            waitCommand.Time = waitTime;
            waitCommand.Type = type;
            activeWaitScreen();

            TimeCount counter = new TimeCount(waitTime, TIMECOUNT_TYPE.TC_T_REAL);
            counter.CallBackAction = connectTimeout;
            // The index is stored so notifyMsg or the duplicate check can cancel this timer.
            waitCommand.TimeCountIndex =  InvokeManager.addTimeCount(counter, 1f);


            // Type 2 goes over http. Any other value goes over the socket, which is the reverse
            // default of sendData.
            if (type == 2)
            {
                connectionhttp.sendData(data.ToString());
            }
            else
            {
                connectionsocket.sendData(data.ToString());
            }

            // If the service is already waiting, the first entry is kept and takes the reply, so
            // the new entry's timer is removed here.
            if (!waitCommandDic.ContainsKey(data.Service))
            {
                waitCommandDic.Add(data.Service, waitCommand);
            }
            else
            {
                InvokeManager.removeTimeCount(waitCommand.TimeCountIndex);
            }

            return true;
        }






    }

    /// <summary>
    /// 等待执行的函数
    /// </summary>
    public class NetWaitCommand
    {

        public int TimeCountIndex
        {
            get { return timeCountIndex; }
            set { timeCountIndex = value; }
        }

        public System.Func<ReceiveData, bool> Func
        {
            get { return func; }
            set { func = value; }
        }

        public string WaitService
        {
            get { return waitService; }
            set { waitService = value; }
        }

        public JsonCommand SendData
        {
            get { return sendData; }
            set { sendData = value; }
        }

        public float Time
        {
            get { return time; }
            set { time = value; }
        }

        public int Type
        {
            get { return type; }
            set { type = value; }
        }



        /// <summary>
        /// Timer index from InvokeManager. notifyMsg uses it to cancel the timeout.
        /// </summary>
        private int timeCountIndex;

        /// <summary>
        /// 回调方法
        /// </summary>
        private Func<ReceiveData, bool> func;

        /// <summary>
        /// 返回的服务名
        /// </summary>
        private string waitService;

        /// <summary>
        /// Kept with sendData and type so resend can repeat the request.
        /// </summary>
        private float time;

        private JsonCommand sendData;

        private int type;

        public NetWaitCommand(string waitService, Func<ReceiveData, bool> func)
        {
            this.WaitService = waitService;
            this.func = func;
        }

        public void notify(ReceiveData data)
        {
            if (func != null)
            {
                // The callback's bool result is ignored.
                func(data);
            }
        }
    }
}
