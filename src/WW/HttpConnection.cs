/*
 * Implements Connection over HTTP GET. The synchronous connect only marks the state as
 * established. threadRun starts one worker thread running HttpDataHandler.startConnnect. That loop
 * drains SendData, sends each packet as the query string of a request to Uri, reads the whole
 * response body and queues it on ReceivedData, then sleeps 100 ms. An exception is logged and the
 * loop goes on until IsRunning is false.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;//线程锁
using UnityEngine;

namespace WW
{
	/** http处理类  收发数据 */
	public class HttpDataHandler
	{
		/** 默认数据发送源 */
		private HttpConnection connection = null;

		public HttpDataHandler(HttpConnection connection)
		{
			this.connection = connection;
		}

		/** 发送线程启动入口 */
		public void startConnnect()
		{			
			while (connection.IsRunning == true)
			{
				try
				{
					// Each packet becomes its own request, and the replies are queued in the same
					// order.
					foreach (byte[] item in connection.SendData)
					{
						string data = System.Text.Encoding.UTF8.GetString(item);
						// The packet is read as UTF-8 and appended after a '?', so it must already
						// be a query string, such as the text JsonCommand builds.
						string req = connection.Uri+"?"+data;
						Log.warn(req);
						HttpWebRequest request = WebRequest.Create(req) as HttpWebRequest;
						request.Method = "GET";
						request.UserAgent = HttpConnection.DefaultUserAgent;
						// TimeOut is in seconds and HttpWebRequest.Timeout is in milliseconds. The
						// cast happens before the multiply, so 2.5 seconds becomes 2000 ms and the
						// default of 120 becomes 120000.
						request.Timeout = (int)connection.TimeOut * 1000;
						request.KeepAlive = false;
						HttpWebResponse response = request.GetResponse() as HttpWebResponse;
						Stream stream = response.GetResponseStream();

						byte[] buf = new byte[128];
                       String reData=null;
                       using (MemoryStream ms = new MemoryStream())
						{
							int len = stream.Read(buf, 0, 128);

							while (len > 0)
							{
								ms.Write(buf, 0, len);
								len = stream.Read(buf, 0, len);
							}
							connection.addReceiveData(ms.ToArray());
						}
					    Log.log(reData);
						stream.Close();
						stream = null;
						request.Abort();
						request = null;
					}
					Thread.Sleep(100);
				}
				catch (Exception e)
				{
					Log.warn(e.Message);
					Thread.Sleep(100);
					// A failed request does not end the thread; only IsRunning becoming false ends
					// the loop.
					continue;
				}
			}			
		}
	}
    /** http连接 http收发线程 */
	public class HttpConnection : Connection
	{
		public static readonly string DefaultUserAgent = 
			"Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; .NET CLR 1.1.4322; .NET CLR 2.0.50727)"; 

		public string Uri{
			get{
				return uri;
			}
		}
	

		string uri = "";
        
        public HttpConnection (string ip, int port) : base(ip,port)
		{		
			createUri(ip, port);
		}

		public HttpConnection (string ip, int port, float timeOut) : base(ip,port,timeOut)
		{			
			createUri(ip, port);
		}

		public void createUri(string ip, int port)
		{
			// Uri is the ip argument exactly as given, and port is not used.
			uri = ip;	
		}
        /*创建连接 异步*/
		public override bool startConnectAsyn ()
		{
			return true;
		}
		/*创建连接 同步*/
		public override bool startConnectSyn ()
		{
			// No network work happens here, so Run can be called straight after.
			State = CONNECT_STATE.CNT_ESTABLISH_OK;
			return true;
		}
        /*启动线程*/
		public override bool threadRun()
		{
			HttpDataHandler at = new HttpDataHandler (this);
			Thread acceptThread = new Thread(at.startConnnect);		
			acceptThread.Name = "connnectThread";
			acceptThread.Start();	
			return true;
		}
        /*关闭http连接*/
		protected override bool closeConnection ()
		{
			return true;
		}


	}
}
