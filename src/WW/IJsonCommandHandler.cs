// Stand-in for the project's missing WW.IJsonCommandHandler: marker for classes whose methods handle server replies (found by JsonDispatcher by name).
namespace WW
{
    public interface IJsonCommandHandler
    {
    }
}
