/*
 * Answers chat command replies: sendChat and getChat each read the reply's success flag and return
 * it, doing no other work on the reply data.
 */
using LitJson;

namespace WW
{
    public class ChatCommandHandlerCOC : IJsonCommandHandler
    {
        public bool sendChat(JsonReceiveData receiveData)
        {
            bool isSucess = receiveData.isSuccess();
            if (isSucess)
            {
            }
            return receiveData.isSuccess();
        }

        public bool getChat(JsonReceiveData receiveData)
        {
            bool isSucess = receiveData.isSuccess();
            if (isSucess)
            { 
            }

            return receiveData.isSuccess();
        }
    }
}
