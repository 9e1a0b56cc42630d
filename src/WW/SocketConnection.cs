/*
 * TCP implementation of Connection. startConnectSyn begins an asynchronous connect and waits on it
 * for a bounded time. threadRun enlarges the socket buffers and starts send and receive threads
 * built from a SocketDataHandler. The send thread is woken through SendNotify whenever addSendData
 * queues data. send writes straight to the socket and reports whether every byte went out.
 */
using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace WW
{
    /// <summary>
    /// socket网络
    /// </summary>
    public class SocketConnection:Connection
    {
        protected Socket workSocket = null;
        /// <summary>
        /// An AutoResetEvent releases one waiting thread for each Set, then resets itself.
        /// </summary>
        protected AutoResetEvent sendNotify = new AutoResetEvent(false);
        /// <summary>
        /// 300,000,000 bytes, applied to both the receive and send buffer sizes in threadRun.
        /// </summary>
        public int maxBuffSize = 300000000;

        public SocketConnection(string ip, int port)
            : base(ip, port)
        {
            Log.error(ip+"========="+port);
        }

        public SocketConnection(string ip, int port, float timeOut)
            :base(ip,port,timeOut){
         }

        public AutoResetEvent SendNotify
        {
            get { return sendNotify; }
        }


        public override bool addSendData(byte[] data)
        {
            base.addSendData(data);
            // The signal comes after the data is queued, so the woken thread finds it.
            sendNotify.Set();
            return true;
        }

        public override bool startConnectAsyn()
        {
            return true;
        }

        public override bool startConnectSyn()
        {
            // The failure state is set first, so only the success path leaves the connection
            // marked OK.
            State = CONNECT_STATE.CNT_ESTABLISH_FAILD;
            workSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            // IPAddress.Parse accepts only a literal address. A host name throws FormatException,
            // and because this is outside the try block, it reaches the caller.
            IPEndPoint ipe = new IPEndPoint(IPAddress.Parse(ip), port);
            try
            {
                IAsyncResult result = workSocket.BeginConnect(ipe, new AsyncCallback(connectCallBack), this);
                // The cast applies before the multiply: the default timeOut 3 waits 30000 ms, and
                // 2.5 also gives 20000 ms.
                result.AsyncWaitHandle.WaitOne((int)timeOut * 10000, true);
                // If the wait timed out, the socket is closed. A finished attempt that did not
                // connect falls through to false.
                if (!result.IsCompleted)
                {
                    workSocket.Close();
                    return false;
                }
                else if (workSocket.Connected)
                {
                    State = CONNECT_STATE.CNT_ESTABLISH_OK;
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Runs when the connect finishes. EndConnect throws on failure, and the exception is
        /// swallowed, which leaves the state as it was.
        /// </summary>
        public static void connectCallBack(IAsyncResult ar)
        {
            try
            {
                SocketConnection con = ar.AsyncState as SocketConnection;
                if (con != null)
                {

                    con.workSocket.EndConnect(ar);
                    con.State = CONNECT_STATE.CNT_ESTABLISH_OK;
                }


            }
            catch(Exception)
            {
            }
        }

        public override bool send(byte[] data)
        {
            int sendLen = 0;
            try
            {
                // Any exception leaves sendLen at 0, so the result is false unless data was empty.
                sendLen = workSocket.Send(data);
            }
            catch (Exception ex)
            {
                Log.log(ex);
            }
            if (sendLen == data.Length)
            {
                return true;
            }

            return false;

        }

        public override int receive(byte[] data)
        {
            // Blocks until data arrives. Socket.Receive returns 0 once the peer has closed.
            return workSocket.Receive(data);
        }

        public override bool threadRun()
        {
            SocketDataHandler dataHandler = new SocketDataHandler(this);
            Thread sendDataThread = new Thread(dataHandler.send);
            sendDataThread.Name = "sendThread";
            Thread recieveDateThread = new Thread(dataHandler.receive);

            recieveDateThread.Name = "receiveThread";
            workSocket.ReceiveBufferSize = this.maxBuffSize;
            workSocket.SendBufferSize = this.maxBuffSize;
            // The event is set before the threads start, so the send thread's first wait passes at
            // once.
            SendNotify.Set();
            sendDataThread.Start();
            recieveDateThread.Start();

            return true;
        }

        protected override bool closeConnection()
        {
            // The receive loop closes on an error and again when it ends, so a second close finds
            // the socket gone; a socket that is no longer connected is closed without a shutdown.
            if (workSocket == null)
            {
                return false;
            }
            if (workSocket.Connected)
            {
                workSocket.Shutdown(SocketShutdown.Both);
            }
            workSocket.Close();
            workSocket = null;
            return true;
        }

        public bool setIsRunning(bool isBool)
        {
            this.IsRunning = isBool;
            return true;
        }



    }
}
