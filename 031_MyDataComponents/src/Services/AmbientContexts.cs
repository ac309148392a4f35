using System;

namespace MyData.Components.Services
{
    /// <summary>
    /// Represents available ambient contexts -- of which there is no default context, so it treats it as an error condition
    /// </summary>
    public class AmbientContexts
    {
        /// <summary>
        /// ThreadStatic gives each thread its own value. A value set on one thread is not seen on
        /// another.
        /// </summary>
        [ThreadStatic] private static IMessageService messageService;

        public static IMessageService MessageService
        {
            get
            {
                if (messageService == null)
                {
                    // Reading the service on a thread where it was never set throws, because there
                    // is no default to fall back on.
                    throw new Exception("MessageService has not been initialised");
                }
                return messageService;
            }
            set { messageService = value; }
        }
    }
}
