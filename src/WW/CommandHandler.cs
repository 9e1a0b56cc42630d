/*
 * Base reply handler that registers itself in the CommandHandlerProxy singleton, under the given
 * key, when it is constructed.
 */
namespace WW
{
    /// <summary>
    /// 消息处理
    /// </summary>
    class CommandHandler
    {
        /** 接受消息 */
        public CommandHandler(object obj)
        {
            // Runs before any subclass constructor body. A second handler for the same key makes
            // the dictionary throw.
            CommandHandlerProxy.getInstance.register(obj, this);
        }

        public virtual void handleCommand()
        {

        }
    }
}
