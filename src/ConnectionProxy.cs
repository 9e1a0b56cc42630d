/*
 * Wraps one Connection with a format converter and a result callback. sendData converts a string
 * to bytes and only queues it. mainLoop, called over and over from a coroutine, first flushes the
 * queue to an established connection, then drains the received bytes, splits back-to-back JSON
 * objects and hands each parsed dictionary to the callback. Text that does not parse yet is kept
 * in acceptDataString and joined with the next read. When a send finds the connection down, it may
 * reconnect synchronously, and a run of failures closes and restarts it.
 */
using WW;
using System;
using System.Text;
using System.Collections.Generic;

/// <summary>
/// 网络代理类
/// </summary>
public class ConnectionProxy
{
    /// <summary>
    /// 连接
    /// </summary>
    private Connection cnnection = null;


    /// <summary>
    /// 指令格式转换
    /// </summary>
    private IConvert convery;

    /// <summary>
    /// 指令译码
    /// </summary>
    private Entrypt entrypt;

    /// <summary>
    /// Compared with "socketConnection" in readSocketData to decide whether the read length drops 4
    /// bytes.
    /// </summary>
    private string convertName = "";
    public string nm = "0";

    public delegate void CntGetDataHandler(Dictionary<string, object> result, bool isNotifyImme = false);

    /// <summary>
    /// 处理回调
    /// </summary>
    private CntGetDataHandler call = null;

    /// <summary>
    /// The constructor starts the asynchronous connect at once, so the Connection must be fully set
    /// up before it is passed in.
    /// </summary>
    public ConnectionProxy(Connection cnnect, IConvert convert, CntGetDataHandler call, string convertName)
    {
        this.cnnection = cnnect;
        this.convertName = convertName;
        this.convery = convert;
        this.call = call;
        Log.log(convertName + "==" + convery + entrypt);

        this.cnnection.startConnectAsyn();//开启连接
    }





    public CONNECT_STATE State
    {
        get { return cnnection.State; }
    }

    /// <summary>
    /// 处理连接数据的函数
    /// </summary>
    public void connectStart()
    {
        // For a SocketConnection this starts the send and receive threads. For WWWConnection it
        // returns at once.
        this.cnnection.threadRun();
    }





    /// <summary>
    /// On every path, including the early return, the finally block leaves IsRunning false.
    /// </summary>
    public void init()
    {
        try
        {
            if (cnnection.IsRunning)
            {
                return;
            }

            cnnection.IsRunning = true;
        }
        finally
        {
            cnnection.IsRunning = false;
            Log.error("=====connection init ok ");
        }


    }


    /// <summary>
    /// 添加发送数据，此函数必须在mainLoop()得前方才会在线程中发送数据
    /// </summary>
    /// <param name="data"></param>
    public bool sendData(string data)
    {
        // Framing depends on the converter: SocketConvert adds a 4-byte length prefix, and
        // JsonConvert only encodes as UTF-8. The bytes go out on a later mainLoop pass. The method
        // always returns true.
        cnnection.addSendData(convery.stringToBytes(data));
        return true;
    }



    /// <summary>
    /// 接受字符串
    /// </summary>
    private string acceptDataString = "";

    /// <summary>
    /// Sending comes before reading, so anything queued since the last pass goes out before this
    /// pass processes replies.
    /// </summary>
    public void mainLoop()
    {



        #region send
        {
            sendWWWData();
            sendSocketData();
        }


        #endregion

        while (true) //接受到的数据
        {
            // An empty result means nothing was buffered or the read failed, and either case ends
            // the receive loop for this pass.
            string getDataString = readSocketData();
            if (getDataString.Equals(""))
            {
                break;
            }
            // New text is appended, so a JSON object split across two reads is rebuilt here.
            acceptDataString += getDataString;


            // Every path through this loop ends in a break, so it runs exactly once for each chunk
            // read.
            while (true)
            {
                string receiveDataString = "";

                try
                {
                    if (entrypt != null)
                    {
                        // Decryption runs over the whole accumulated text, not just the newest
                        // chunk.
                        receiveDataString = Encoding.UTF8.GetString(entrypt.decrypt(Encoding.UTF8.GetBytes(acceptDataString)));
                    }
                    else
                    {
                        receiveDataString = acceptDataString;
                    }
                }
                catch (Exception ex)
                {
                    Log.exception(ex.Message);
                    // The buffered text is dropped so the same bad input is not decrypted again on
                    // the next chunk.
                    acceptDataString = "";
                    break;
                }


                //分离java代码封包

                while (true)
                {
                    if (!receiveDataString.Equals(""))
                    {
                        // Example: "{a}{b}" gives pos 2, so "{a}" (pos + 1 = 3 characters) is
                        // dispatched and "{b}" is kept for the next round.
                        int pos = receiveDataString.IndexOf("}{");
                        if (pos > -1)
                        {
                            String subString = receiveDataString.Substring(0, pos + 1);
                            Log.log("============" + subString);
                            receiveDataString = receiveDataString.Substring(pos + 1);
                            Dictionary<string, object> result = UtilJson.toObject(subString);
                            // A piece that does not parse is silently skipped. Its text has
                            // already been cut from the buffer.
                            if ((call != null) && (result != null))
                                call(result);
                        }

                        else
                            break;
                    }

                    else
                    {
                        break;
                    }

                }

                // The tail after the last "}{" is tried as one complete object.
                Dictionary<string, object> resultall = UtilJson.toObject(receiveDataString);

                if (resultall == null)
                {
                    // A tail that does not parse, such as half an object, is kept and completed by
                    // the next read.
                    acceptDataString = receiveDataString;
                    break;
                }
                else
                {
                    if ((call != null) && (resultall != null))
                        call(resultall);
                    acceptDataString = "";
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Each pass walks the count taken at its start and always reads index 0, because every sent
    /// item is removed. If the connection is down, the item stays queued for a later pass.
    /// </summary>
    private void sendSocketData()
    {
        try
        {

            while (true)
            {
                int sendDataLen = cnnection.SendData.Count;
                if (sendDataLen > 0)
                {
                    for (int i = 0; i < sendDataLen; i++)
                    {
                        byte[] bytes = (byte[])cnnection.SendData[0];

                        if (cnnection.State == CONNECT_STATE.CNT_ESTABLISH_OK)
                        {
                            if (entrypt != null)
                            {
                                cnnection.send(entrypt.encrypt(bytes));
                            }
                            else
                            {
                                cnnection.send(bytes);
                            }

                        }
                        else
                        {
                            // A synchronous reconnect is tried only while the shared
                            // GameLoadInitial.isConnet flag says the client is not connected.
                            if (!GameLoadInitial.isConnet)
                            {
                                startConnnectSyn();
                            }
                            // checkErrorState counts failed passes. On every 10th one the
                            // connection is closed and reconnected, and the unsent items are
                            // dropped by closeConn.
                            if (cnnection.IsRunning && cnnection.checkErrorState())
                            {
                                closeConnnect(true);
                                return;
                            }
                            return;
                        }
                        // This is reached only while established. The item is removed after the
                        // send call, whatever send returned.
                        removeSendData(bytes);
                    }
                }
                else
                {
                    return;
                }
            }
        }
        catch (Exception ex)
        {
            Log.error(ex);
            closeConnnect(true);
        }
    }





    private void sendWWWData()
    {
        try
        {
        }
        catch (Exception ex)
        {

            Log.error(ex);
            closeConnnect(true);
        }

    }



    /// <summary>
    /// 数据为空前方不可以含有空格
    /// </summary>
    /// <param name="data"></param>
    private void removeSendData(byte[] data)
    {
        // ArrayList.Remove drops only the first match, and for arrays that match is by reference.
        // The recursion removes any further entries of the same array.
        cnnection.SendData.Remove(data);
        if (cnnection.SendData.Contains(data))
        {
            removeSendData(data);
        }
    }

    private List<byte> cache = new List<byte>();

    public string readSocketData()
    {
        string result = "";
        try
        {
            // This takes a snapshot of everything received so far and empties the connection's
            // buffer.
            this.cnnection.getInMemoryReader();
            int startIndex = 0;
            if (convertName.Equals("socketConnection"))
            {
                // Only the proxy named "socketConnection" reads 4 bytes less than the snapshot
                // holds.
                startIndex = 4;
            }




            // Example: 20 buffered bytes on the socket proxy give n = 16. When n is 0 or less, the
            // method returns "".
            int n = (int)(cnnection.InMemoryReader.BaseStream.Length - startIndex);
            if (n > 0)
            {
                byte[] b = new byte[n];

                cnnection.InMemoryReader.Read(b, 0, n);

                result = convery.bytesTostring(b);

            }
        }
        catch (Exception ex)//异常
        {
            Log.error(ex);
        }

        return result;
    }


		/// <summary>
		/// This only raises the closing flag. The socket itself is left open.
		/// </summary>
		public void dispose ()
		{
				cnnection.isCloseing = true;
		}


		/// <summary>
		/// This only clears the closing flag set by dispose.
		/// </summary>
		public void restart ()
		{
				cnnection.isCloseing = false;
		}


    //开启同步连接
    public void startConnnectSyn()
    {
        // A connection that is already established is left alone.
        if (this.cnnection.State == CONNECT_STATE.CNT_ESTABLISH_OK)
        {
            return;
        }
        cnnection.isCloseing = false;
        // The result is stored in the global flag that sendSocketData and the socket ping timer
        // read.
        GameLoadInitial.isConnet = this.cnnection.startConnectSyn();
        Log.log("======startConnnectSyn==============" + GameLoadInitial.isConnet);
        if (!GameLoadInitial.isConnet)
        {
            GameLoadInitial.isConnet = false;
            // A failed attempt marks the connection disconnected, so the next send pass takes the
            // reconnect branch.
            this.cnnection.State = CONNECT_STATE.CNT_DISCONNET;
        }

    }



    /// <summary>
    /// The steps run in order: flag closing, close the transport and clear its queue and buffers,
    /// then reconnect synchronously if asked. The method always returns true.
    /// </summary>
    public bool closeConnnect(bool isReStart)
    {
        Log.error("===UtilConnection.reconnect()==closeConnection"+isReStart);
        dispose ();
        this.cnnection.closeConn();
        if (isReStart)
        {
            this.startConnnectSyn();
        }
        return true;
    }


    /// <summary>
    /// restart clears the closing flag before the running flag is set.
    /// </summary>
    public void setConnnectRunning(bool isBool)
    {
			restart ();
        this.cnnection.IsRunning = isBool;
    }

    public IConvert convert
    {
        get { return convery; }
    }
}
