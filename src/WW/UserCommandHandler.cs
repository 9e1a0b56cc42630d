/*
 * Login and server-list reply handlers that each only report whether the reply succeeded. Every
 * method calls isSuccess() once, ignores that result, and returns the result of a second call; no
 * reply data is read or stored.
 */
namespace WW
{
    using UnityEngine;
    public class UserCommandHandler
    {
        public bool loginGameServer(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }



        public bool checkVesion(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }


        public bool loginUser(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }



        public bool loginUserByPlatType(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool addUser(JsonReceiveData receiveData)
        {
            receiveData.isSuccess();
            return receiveData.isSuccess();
        }

        public bool getGameServer(JsonReceiveData receiveData)
        {

            receiveData.isSuccess();
            return receiveData.isSuccess();
        }




    }
}
