/*
 * Lazily created singleton that maps any key object to the CommandHandler registered for it.
 * Handlers add themselves through register, and callers look them up with getHandler.
 */
using System.Collections.Generic;

namespace WW
{
    class CommandHandlerProxy
    {
        private static CommandHandlerProxy instance = null;
        private CommandHandlerProxy()
        {
        }

        public static CommandHandlerProxy getInstance
        {
            get
            {
                if (instance == null)
                {
                    instance = new CommandHandlerProxy();
                }
                return instance;
            }
        }

        Dictionary<object, CommandHandler> handlerManager = new Dictionary<object, CommandHandler>();
        public bool register(object obj, CommandHandler handler)
        {
            // Dictionary.Add throws ArgumentException for a key that is already registered, so
            // register never returns false.
            handlerManager.Add(obj, handler);
            return true;
        }

        public CommandHandler getHandler(object obj)
        {
            // Returns null for an unknown key instead of throwing.
            if (handlerManager.ContainsKey(obj))
            {
                return handlerManager[obj];
            }
            return null;
        }
    }
}
