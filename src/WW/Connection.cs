/*
 * Defines the connection states and an abstract base for network connections. The base keeps the
 * remote address, the timeout, the state, and two byte-array queues shared between the game thread
 * and the send and receive threads. Each queue is guarded by an AutoResetEvent used as a lock: a
 * caller waits on it, changes the list, then sets it again. Setting State raises cntChangeEvent,
 * which ConnectionProxy subscribes to. Subclasses override the connect, send, receive, threadRun
 * and closeConnection hooks. Run starts threads only in CNT_ESTABLISH_OK, and closeConnect drains
 * both queues before setting a break or error state.
 */
using System.Collections;
using System.Threading;//线程类
using UnityEngine;



namespace WW
{
    public enum CMD_HEATBEAT_STATE
    {
        HEATBREAT_STATE_OFF, //受到心跳报后赋值
        HEATBEAT_STATE_SEND, //发出心跳报后赋值
        HEATBREAT_STATE_OK //检测出正常心跳报后赋值
    }

    public enum CONNECT_STATE
    {
        CNT_STATE_CONNECT,  //设置服务器端IP地址与端口，初步连接
        CNT_ESTABLISH_OK,   //建立连接完成
        CNT_ESTABLISH_FAILD,//当发送数据失败时候，界面提醒“连接断开，是否重连？”，点击“是”，有两种方式：1、断开原有连接并发起再次请求；2、保留原有连接并发起再次请求。若两者都不可行，则重启APP进程。
        CNT_STATE_BREAK,    // 断开连接导致的异常，是否需要重连
        CNT_STATE_ERROR
    }

    /* 连接的基类 主要是一些通用方法 和 连接属有的一些设定 */
    /* 其余的成员要配置都必须通过接口调用设置进去 */
    /* 正确使用步骤 */
    /* 1.填充IP Port等连接必须字段完成连接对象创建 */
    /* 2.添加委托处理事件 */
    /* 3.调用startConnectAsyn()  or  startConnectSyn() */
    /* 4.调用connectStart() 启动收发线程 */
    public abstract class Connection
    {
        public delegate void CntStateChangetHandler(Connection handler, CONNECT_STATE state);
        public event CntStateChangetHandler cntChangeEvent;

        /* 通讯的方法和属性组合成 需要的状态机 事件委托 放在connectionProxy 中 */
        public void notifyStateChange()
        {
            // The event is raised on whichever thread sets State, including a receive or send
            // thread that closes the connection after an error.
            if(cntChangeEvent!=null)
                cntChangeEvent(this, State);
        }



		/** Default value for DefaultTime (in seconds). */
		public static readonly float TIME_DEFAULT = 120.0f;
		/** 两个线程共享变量(注意访问时使用线程机制,见ReceivedData) */
		protected ArrayList receivedData = new ArrayList();
		/** 两个线程共享变量(注意访问时使用线程机制,见SendData) */
		protected ArrayList sendData = new ArrayList();


     
		/** 接口Sending ended*/
		protected AutoResetEvent sendDone = new AutoResetEvent(true);
        /** 与上面协同工作 */
		protected AutoResetEvent receiveDone = new AutoResetEvent(true);

		/// <summary>
		/// The send and receive loops read this as their keep-running flag; closeConnect clears it.
		/// </summary>
		protected bool isRunning;   
		/// <summary>
		/// Assign through State rather than this field so that listeners are notified.
		/// </summary>
		protected CONNECT_STATE state;
		/** 连接超时时限（以秒为单位）；负值代表无穷大 */
		protected float timeOut;
		/** Remote host IP. */
		protected string ip;
		/** Remote host port. */
		protected int port;

        /// <summary>
        /// Uses TIME_DEFAULT, which is 120 seconds.
        /// </summary>
        public Connection(string ip, int port) : this(ip, port, TIME_DEFAULT)
		{
		}

		public Connection(string ip, int port ,float timeOut)
		{
			
			this.ip = ip;
			this.port = port;
			this.timeOut = timeOut;
		}

		public bool IsRunning {
			get {
				return isRunning;
			}
			set {
				isRunning = value;
			}
		}

		/** 连接状态 */
		public CONNECT_STATE State {
			get {
				return state;
			}
			set {
				state = value;
                // Listeners are notified even when the new value equals the old one.
                notifyStateChange();
			}
		}



		public float TimeOut {
			get {
				return timeOut;
			}
			set {
				timeOut = value;
			}
		}

		public string Ip {
			get {
				return ip;
			}
			set {
				ip = value;
			}
		}

		public int Port {
			get {
				return port;
			}
			set {
				port = value;
			}
		}
            
        /* 接受自动线程的数据 */
        /* 缓存数据进入缓冲区 */
		public ArrayList ReceivedData {
			get {
				// Waits on the event, copies the list, clears it, then sets the event again. Each
				// item is therefore handed out exactly once. Because the event is auto-reset, only
				// one thread at a time runs between WaitOne and Set.
				ReceiveDone.WaitOne ();

				ArrayList list = new ArrayList (receivedData);
				receivedData.Clear ();
				ReceiveDone.Set ();
				return list;
			}
		}
		/** 添加收从线程后的数据 */
		public virtual bool addReceiveData (byte[] data)
		{
			// Uses the same wait/set pairing as ReceivedData, so this call blocks while another
			// thread is draining the list.
			ReceiveDone.WaitOne ();

			receivedData.Add (data);

			ReceiveDone.Set ();
			return true;
		}

		/** 获取待发的数据 */
		public ArrayList SendData {
			get {
				// Empties the send queue; the send loops call this on every pass.
				SendDone.WaitOne ();
				ArrayList list = new ArrayList (sendData);
				sendData.Clear ();
				SendDone.Set ();
				return list;
			}
		}
         

        /** 添加数据 由发送线程 发送 在这里不需要做处理 */
		public virtual bool addSendData (byte[] data)
		{
			SendDone.WaitOne ();

			sendData.Add (data);

			SendDone.Set ();
			return true;
		}

		public AutoResetEvent SendDone {
			get {
				return sendDone;
			}
		}

		public AutoResetEvent ReceiveDone {
			get {
				return receiveDone;
			}
		}

        /** 同步方式启动Socket 一般用于检查或者UDP */
		public virtual bool startConnectSyn()
		{
			return true;
		}

        /** 异步方式启动Socket 一般首选异步 */
		public virtual bool startConnectAsyn()
		{
			return true;
		}

        /** 启动发送 用Socket发送数据 发送线程调用 */
		public virtual bool send (byte[] data)
		{
			return true;
		}

        /** 启动接受线程 一般不需要重写 */
		public virtual int receive (byte[] data)
		{
			return 0;
		}

        /** 连接建立 成功后调用 这里会启动收发线程 */
		public bool Run()
		{			     
            // Threads start only after a connect call has already set CNT_ESTABLISH_OK.
            if(checkRunState())
            {
                isRunning = true;

                //其中设为true 表示由信号状态 收发线程从workflow中创建 注意使用时序
                ReceiveDone.Set();
                SendDone.Set();//初始为true数据可存储数据
                // threadRun is the subclass hook that actually creates the threads, and its result
                // becomes Run's result.
                return threadRun();
            }
            return false;
        }

        /*检查运行变量是否可以启动线程*/
        public bool checkRunState()
        {
            return State == CONNECT_STATE.CNT_ESTABLISH_OK;
        }

        //检查错误变量是否可以关闭
        public bool checkErrorState()
        {
            return !checkRunState();
        }

        /** 连接后处理 (创建线程 启动线程这里最好之后再用实现) */
        public virtual bool threadRun()
		{
			return true;
		}

        /** 关闭连接 并且 清空数据 */
		public virtual bool closeConnect(bool isError)
		{
			// Draining both queues first discards any data not yet sent or not yet read.
			if (clearData ()) 
			{				
				// Only an error close while connecting or connected gives CNT_STATE_ERROR. A
				// normal close, or an error close in any other state, gives CNT_STATE_BREAK.
				// Example: closeConnect(true) while State is CNT_ESTABLISH_OK gives
				// CNT_STATE_ERROR.
				if (isError && (State == CONNECT_STATE.CNT_STATE_CONNECT || State == CONNECT_STATE.CNT_ESTABLISH_OK))
					State = CONNECT_STATE.CNT_STATE_ERROR;
				else
					State = CONNECT_STATE.CNT_STATE_BREAK;
				// The state event has already fired by the time isRunning is cleared.
				isRunning = false;
				return closeConnection ();
			} else
				return false;
		}

        /** 清空数据 */
		public virtual bool clearData ()
		{
			ArrayList datatemp;
			 // Reading each property drains its list, and the returned copies are thrown away.
			 datatemp = ReceivedData;
			 datatemp = SendData;
			
			return true;
		}

        /** 关闭连接 */
		protected virtual bool closeConnection ()
		{
			return true;
		}
        
	}
}
