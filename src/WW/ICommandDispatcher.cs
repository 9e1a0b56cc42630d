// Stand-in for the live path's dispatcher interface (WW): JsonDispatcher implements it; ConnectionProxy feeds dispatch
// one raw reply text, and UtilConnection listens on receiveNotify.
namespace WW
{
    public interface ICommandDispatcher
    {
        event ReceiveNotify receiveNotify;

        void dispatch(string cmd);
    }
}
