/*
 * Wraps a Connection for the game side. It re-raises the connection's state changes as its own
 * event and passes address, timeout and connect calls through. mainLoop, which is meant to be
 * polled, drains the received queue and decodes each packet with the IConvert, decrypting first
 * when CQGameVariable.keyTrue is set. It then raises cntGetDataEvent with the resulting text.
 * Outgoing strings take the reverse path: logged, converted, optionally encrypted with the same
 * key, then queued for the connection's send thread. Call connectStart only after a connect call,
 * because Run starts threads only in the established state.
 */
using System;
using System.Collections;
using UnityEngine;



namespace WW
{
	/* connect事件发生时 执行的事件代理 主要是分配处理执行 创建连接时 需要设定代理 */
	public class ConnectionProxy
	{ 
		public delegate void CntStateChangetHandler(ConnectionProxy handler,CONNECT_STATE state);
		public event CntStateChangetHandler cntChangeEvent;

        public delegate void CntGetDataHandler(string info);
        public event CntGetDataHandler cntGetDataEvent;

        /// <summary>
        /// Re-raises the event with this proxy as the sender; the Connection argument is not passed
        /// on.
        /// </summary>
        public void cntChange(Connection connect, CONNECT_STATE state)
        {
            if(cntChangeEvent!=null)
                cntChangeEvent(this, state);
        }

		protected Connection connection;

		public Connection Connection {
			get {
				return connection;
			}
			set {
				connection = value;
                // Subscribes as soon as the value is assigned, so assigning null throws here.
                connection.cntChangeEvent += cntChange;
            }
		}

        private IConvert convert;
        
        protected IConvert Convert {
			get {
				return convert;
			}
			set {
				convert = value;
			}
		}

        string names;
        public ConnectionProxy (Connection connection,IConvert convert, CntGetDataHandler receiveHandler,string names)
		{
			// Assigns through the property so that the state-change subscription is made.
			this.Connection = connection;
			this.convert = convert;
            this.cntGetDataEvent += receiveHandler;
            this.names = names;
		}
        
		public bool IsRunning{
			get{
				return connection.IsRunning;
			}
		}

		public CONNECT_STATE State {
			get {
				return connection.State;
			}
		}
	

		public float TimeOut {
			get {
				return connection.TimeOut;
			}
			set {
				connection.TimeOut = value;
			}
		}

		public string Ip {
			get {
				return connection.Ip;
			}
			set {
				connection.Ip = value;
			}
		}

		public int Port {
			get {
				return connection.Port;
			}
			set {
				connection.Port = value;
			}
		}
        //同步连接
		public bool startConnnectSyn()
		{
			return connection.startConnectSyn ();
		}
        //异步连接
        public bool startConnnectAsyn()
        {
            return connection.startConnectAsyn();
        }

        public bool closeConnnect(bool isError)
		{
			return connection.closeConnect (isError);
		}
		
		public bool setConnnectRunning(bool isBool)
		{
			// Returns the value just assigned, not a success flag.
			return connection.IsRunning = isBool;
		}

        public virtual bool sendData(byte[] data)
        {
            return connection.addSendData(data);
        }

		public virtual bool sendData (string data)
		{
            GameInit.LogSendCommand(data);
            // Must mirror mainLoop, which decrypts under the same flag with the same key.
            if (CQGameVariable.keyTrue)
            {
                var encodeData = UtilEncrpy.encrypt(convert.stringToBytes(data), convert.stringToBytes(CQGameVariable.key));
                this.sendData(encodeData);
            }
            else
            {
                this.sendData(convert.stringToBytes(data));
            }
			// Always returns true; the result of the byte overload is ignored.
			return true;
		}

		public virtual bool mainLoop()
		{
            if (connection != null)
			{
				// Drains the connection's queue and handles the packets in arrival order on the
				// calling thread.
				ArrayList receivedDada = connection.ReceivedData;

				if (receivedDada.Count>0) 
				{
					foreach(byte[] item in receivedDada)
					{
                        String str;
                        if (CQGameVariable.keyTrue)
                        {
                            byte[] de = UtilEncrpy.decrypt(item, convert.stringToBytes(CQGameVariable.key));
                            str = convert.bytesTostring(de);
                        }
                        else
                        {
                            str = convert.bytesTostring(item);
                        }

                        Log.warn(str);
                        if (cntGetDataEvent != null)
                        {
                            // Raised once for each packet.
                            cntGetDataEvent(str);
                        }
                    }
				}
			}
			
			return true;
		}

        /// <summary>
        /// Lets text obtained some other way reach the same listeners as received packets.
        /// </summary>
        public void receiveStr(string reData) 
        {
            if(cntGetDataEvent!=null)
                cntGetDataEvent(reData);
        }

        /** 启动网络线程 */
        public void connectStart()
        {
            // Run's false result, returned when the state is not established, is dropped here.
            connection.Run();
        }
    }
}
