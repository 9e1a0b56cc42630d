using UnityEngine;

namespace WW
{
    public class TestLua : MonoBehaviour
    {
        /// <summary>
        /// Public static field that any code can write.
        /// </summary>
        public static int a = 0;

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// Logs MonoHelper.PrintLog at error level so it shows whatever the log filter is.
        /// </summary>
        public static void TrLua()
        { 
            Log.error(MonoHelper.PrintLog);
        }
    }
}
