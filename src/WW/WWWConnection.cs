/*
 * Connection that sends each queued byte array as the query string of a GET request inside a
 * coroutine. Successful response bytes go into the receive buffer, where ConnectionProxy reads
 * them as JSON. Connect, threadRun and close do nothing, and startConnectSyn only marks the state
 * established. There is no socket, so received data arrives only through netLoop.
 */
using UnityEngine;
using System.Collections;
using WW;
using UnityEngine.Networking;

/// <summary>
/// http连接类
/// </summary>
namespace WW
{
    public class WWWConnection : Connection
    {
        public string Uri
        {
            get { return uri; }
        }

        private string uri = "";


        public WWWConnection(string ip, int port)
            : base(ip, port)
        {
            createUri(ip, port);
        }

        public WWWConnection(string ip, int port, float timeOut )
            : base(ip, port,timeOut)
        {
            createUri(ip, port);
        }
        public void createUri(string ip, int port)
        {
            // The URI is the ip string as given. The port is not added, so ip must already be a
            // full absolute URI for new System.Uri to accept it.
            uri = ip;
        }

        public static readonly string DefaultUserAgent =
            "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.2; SV1; " +
            ".NET CLR 1.1.4322; .NET CLR 2.0.50727)";
 
        public override bool startConnectAsyn()
        {
            return true;
        }

        public override bool startConnectSyn()
        {
            State = CONNECT_STATE.CNT_ESTABLISH_OK;
            return true;
        }

        public override bool threadRun()
        {
            return true;
        }

        protected override bool closeConnection()
        {
            return true;
        }

        public IEnumerator netLoop()
        {
            while (true)
            {
                ArrayList list = this.SendData;
                // Iterates the shared queue directly. This loop removes nothing.
                foreach (byte[] st in list)
                {
                    string sendStr = System.Text.Encoding.UTF8.GetString(st);
                    // The payload bytes are decoded as UTF-8 and appended after "?". AbsoluteUri
                    // gives the escaped form of the result.
                    System.Uri newUrl = new System.Uri( Uri + "?" + sendStr );
                    UnityWebRequest getData = UnityWebRequest.Get(newUrl.AbsoluteUri);
                    // The coroutine is suspended until the request completes.
                    yield return getData.SendWebRequest();

                    // On an error the response is dropped and the loop goes on to the next item.
                    if (getData.error != null)
                    {
                        Log.warn("NetError:" + getData.error);
                    }
                    else
                    {
                        this.addReceiveData(getData.downloadHandler.data);
                        Log.error(getData.downloadHandler.text);
                    }
                }
                // Waits 10 ms of scaled time between passes over the queue.
                yield return new WaitForSeconds(0.01f);
            }
        }
    }
}
