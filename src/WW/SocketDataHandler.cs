/*
 * Runs the socket side of a SocketConnection as two loops meant for separate threads. receive
 * reads length-prefixed packets: a 4-byte big-endian length, then exactly that many bytes, which
 * it queues on the connection's received list. send drains the send list through connection.send,
 * then blocks on SendNotify until woken. An exception ends either loop and closes the connection
 * with the error flag. A short header also ends receive.
 */
using System;
using System.Text;
using System.Net.Sockets;

using System.Threading;

using UnityEngine;
using Random = System.Random;

namespace WW
{
    public class SocketDataHandler
    {
        SocketConnection connection;

        sSocketData  _socketData;

		JsonCommand getFightInfo;
        public SocketDataHandler(SocketConnection connection)
        {  
            // The run flag is set here, so both loops' run condition holds as soon as the handler
            // is built.
            connection.IsRunning = true;
            this.connection = connection;
        }
		/** 接受线程 协议体包为4字节 int 大端模式 */
		byte[] _tmpReceiveBuff = new byte[300000];
		DataBuffer _databuffer = new DataBuffer(1024);

		IConvert convert = new SocketConvert();
        public void receive()
        {
            while (connection.IsRunning == true)
            {
                try
                {
                    byte[] dataTemp = new byte[4];
                    // Fewer than 4 bytes means a receive call returned 0 or less, so the loop
                    // stops.
                    int headerRead = receiveFully(dataTemp);
                    if (headerRead < 4)
                    {
                        break;
                    }
                    if (headerRead == 4)
                    {
						// Example: bytes 00 00 01 2C give 300. A first byte of 0x80 or more makes
						// len negative, and the range check below rejects it.
						int len = ((dataTemp[0] & 0xff) << 24) + ((dataTemp[1] & 0xff) << 16) + ((dataTemp[2] & 0xff) << 8) + (dataTemp[3] & 0xff);
						// A length outside this range queues nothing.
						if (len >= 0 && len < connection.maxBuffSize)
                        {
							byte[] data = new byte[len]	;
							//连续接收len 个数据 防截断
                            if (receiveFully(data) == len)
                            {
                                connection.addReceiveData(data);
                                Thread.Sleep(1);    
							}
							else
							{
								Log.error("收不到数据");
							}
                        }
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    connection.closeConnect(true);
                    break;
                }

            }
            // Runs after every exit from the loop, including the exception path, which has already
            // called closeConnect.
            connection.closeConnect(true);
        }

		/// <summary>
		/// Calls receive until the buffer is full or a call returns 0 or less. Returns the number
		/// of bytes copied, which is below buffer.Length only on that early stop.
		/// </summary>
		private int receiveFully(byte[] buffer)
		{
			int total = 0;
			while (total < buffer.Length)
			{
				// Each call asks only for the bytes still missing, so one read never takes bytes
				// belonging to the next packet.
				byte[] chunk = new byte[buffer.Length - total];
				int n = this.connection.receive(chunk);
				if (n <= 0)
				{
					break;
				}
				Array.Copy(chunk, 0, buffer, total, n);
				total += n;
			}
			return total;
		}

		void testLog(byte[] data)
		{
			String str = convert.bytesTostring (data);
			UnityEngine.Debug.LogError ("testLog " + str);
		}

		void sendgetFightInfo()
		{
			// The command is built once and reused, so fightId keeps the value it had on first
			// use.
			if (getFightInfo == null) 
			{
				getFightInfo = new JsonCommand ("fight.getFightInfo");
				getFightInfo.appendParam ("fightId", GameVariable.fightData.FightID);
			}
			UtilConnection.sendData (getFightInfo, 1);
		}

        public void send()
        {
            while (connection.IsRunning == true)
            {
                try  
                {
                    foreach (byte[] item in connection.SendData)
                    {
                        if (connection.send(item))
                        {
                            string sendData = Encoding.UTF8.GetString(item);
                        }
                    }
                    // The loop sleeps here until SendNotify is signalled, so data queued meanwhile
                    // waits for the next signal.
                    connection.SendNotify.WaitOne();
                }
                catch (Exception e)
                {
                    Console.WriteLine(e.Message);
                    connection.closeConnect(true);
                    break;
                }
            }
        }
    }
}
