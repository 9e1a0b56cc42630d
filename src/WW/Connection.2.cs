/*
 * Declares the connection states and the abstract Connection base. Outgoing byte arrays wait in a
 * synchronized ArrayList. Incoming bytes are appended to a memory stream by addReceiveData and
 * read back through the snapshot that getInMemoryReader makes. Subclasses supply connect, receive
 * and close. closeConn runs the subclass close, then resets the queue and buffers through setNone.
 * checkErrorState keeps a countdown that callers use to act on every tenth failure.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;

namespace WW
{
    public enum CONNECT_STATE
    {
        /// <summary>
        /// 未开启
        /// </summary>
        NONE,
        /// <summary>
        /// 连接建立成功
        /// </summary>
        CNT_ESTABLISH_OK,
        /// <summary>
        /// 连接建立失败
        /// </summary>
        CNT_ESTABLISH_FAIL,
        /// <summary>
        /// 连接断开
        /// </summary>
        CNT_DISCONNET,
        /// <summary>
        /// 未知错误
        /// </summary>
        UNKNOWN
    }



    /// <summary>
    /// 网络连接父类
    /// </summary>
    public abstract class Connection
    {
        /// <summary>
        /// 内存数据读取器
        /// </summary>
        public BinaryReader InMemoryReader
        {
            get { return inMemoryReader; }
        }

        /// <summary>
        /// Replaced on each getInMemoryReader call. The previous reader's stream is disposed.
        /// </summary>
        private BinaryReader inMemoryReader = null;
        /// <summary>
        /// 以内存为操作对象
        /// </summary>
        private MemoryStream inMemoryOutStream = new MemoryStream();

        public BinaryWriter InMemoryWriter
        {
            get { return inMemoryWriter; }
        }

        private BinaryWriter inMemoryWriter;


        public ArrayList SendData
        {
            get { return sendData; }
        }


        /// <summary>
        /// 连接状态  发送状态与数据
        /// </summary>
        protected CONNECT_STATE state = CONNECT_STATE.NONE;

        /// <summary>
        /// Public flag that ConnectionProxy raises in dispose and clears in restart and
        /// startConnnectSyn.
        /// </summary>
        public bool isCloseing = false;

        /// <summary>
        /// 发送队列
        /// </summary>
        private ArrayList sendData = ArrayList.Synchronized(new ArrayList());


        /// <summary>
        /// 往socket中读数据的线程
        /// </summary>
        private Thread readDataThread;

        /// <summary>
        /// 往socket中写数据线程
        /// </summary>
        private Thread writeDataThread;


        /// <summary>
        /// ip地址
        /// </summary>
        public string ip;

        /// <summary>
        /// 端口
        /// </summary>
        public int port;

        /// <summary>
        /// 超时
        /// </summary>
        public float timeOut;

        /// <summary>
        /// 网络连接状态
        /// </summary>
        public CONNECT_STATE State
        {
            get { return state; }
            set { state = value; }
        }

        private bool isRunning = false;

        /// <summary>
        /// 标志连接是否正常
        /// </summary>
        public bool IsRunning
        {
            get { return isRunning; }
            set { isRunning = value; }
        }


        /// <summary>
        /// 连接对象
        /// </summary>
        /// <param name="ip">用于连接服务器IP</param>
        /// <param name="port">用于连接服务器端口</param>
        /// <param name="timeOut">设置连接服务器超时，单位秒</param>
        public Connection(string ip, int port, float timeOut)
        {
            this.ip = ip;
            this.port = port;
            this.timeOut = timeOut;
        }

        /// <summary>
        /// The two-argument form uses a 3-second timeout.
        /// </summary>
        public Connection(string ip, int port) : this(ip, port, 3)
        {
        }



        /// <summary>
        /// 添加发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool addSendData(byte[] data)
        {
            // Only the base class queues the data. SocketConnection also wakes its send thread.
            sendData.Add(data);
            return true;
        }

        
        /// <summary>
        /// 添加接收到数据到内存中
        /// </summary>
        /// <param name="data"></param>
        public void addReceiveData(byte[] data)
        {
            //字节数组到字节流
            inMemoryOutStream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// 获取内存中的数据reader
        /// </summary>
        public BinaryReader getInMemoryReader()
        {
            // A reader handed out by an earlier call becomes unusable here, because its stream is
            // disposed.
            if (inMemoryReader != null)
            {
                inMemoryReader.BaseStream.Dispose();
                inMemoryReader.Close();
            }

            byte[] bytes = new byte[inMemoryOutStream.Length];
            bytes = inMemoryOutStream.ToArray();

            MemoryStream tmpStream = new MemoryStream();
            tmpStream.Write(bytes, 0, bytes.Length);
            tmpStream.Position = 0;
            // The reader works on a private copy, so bytes added by addReceiveData after this
            // point do not change it.
            inMemoryReader = new BinaryReader(tmpStream);


            //清空内存数据
            inMemoryOutStream.Position = 0;
            // Truncating the stream means the next snapshot holds only bytes received after this
            // call.
            inMemoryOutStream.SetLength(0);
            return inMemoryReader;

        }

        /// <summary>
        /// 异步连接服务器
        /// </summary>
        /// <returns></returns>
        public abstract bool startConnectAsyn();

        /// <summary>
        /// 同步连接服务器
        /// </summary>
        /// <returns></returns>
        public abstract bool startConnectSyn();

        /// <summary>
        /// 发送数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public virtual bool send(byte[] data)
        {
            try
            {
                // Exceptions are only logged, and the method returns true in every case.
                inMemoryWriter .Write(data);
            }
            catch (Exception ex)
            {
                Log.error(ex.Message);
            }
            return true;
        }


        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public abstract int receive(byte[] data);

        /// <summary>
        /// 运行线程
        /// </summary>
        /// <returns></returns>
        public virtual bool threadRun()
        {
            // The base class starts no threads. SocketConnection overrides this.
            return true;
        }


        public int tryOutNum
        {
            get { return this.m_tryOutNum; }
            set
            {
                this.m_tryOutNum = value;
            }
        }

        /// <summary>
        /// 判断是否正常，socket或者www
        /// </summary>
        /// <returns></returns>
        public bool checkErrorState()
        {

            // Trace: from 10, calls one to nine leave 9 down to 1 and return false. The tenth call
            // reaches 0, resets to 10 and returns true.
            tryOutNum--;
            if (tryOutNum <= 0)
            {
                tryOutNum = 10;
                return true;
            }
            return false;
        }
       
        /// <summary>
        /// 关闭连接
        /// </summary>
        /// <returns></returns>
        public bool closeConn()
        {
            // The transport is closed before setNone clears the queue and replaces the buffers.
            closeConnection();
            setNone( );
            return true;
        }

        private int m_tryOutNum = 10;

        protected abstract bool closeConnection();


        /// <summary>
        /// 设置无状态
        /// </summary>
        /// <returns></returns>
        public bool setNone()
        {
            // Requests still queued are dropped, not sent after reconnect.
            sendData.Clear();
            try
            {
                if (inMemoryOutStream != null)
                {
                    inMemoryOutStream.Flush();
                    inMemoryOutStream.Close();
                }

                if (inMemoryReader != null)
                {
                    inMemoryReader.BaseStream.Dispose();
                    inMemoryReader.Close();

                }
                if (inMemoryWriter != null)
                {

                    inMemoryWriter.BaseStream.Dispose();
                    inMemoryWriter.Close();

                }
            }
            catch
            {


            }
            finally
            {


                // The finally block makes sure addReceiveData always has an open stream, even if
                // closing an old one threw.
                inMemoryOutStream = new MemoryStream();
            }
            return true;
        }

    }

}
