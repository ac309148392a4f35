/*
 * Hooks error logging into every WCF channel dispatcher of the service host. When the host opens,
 * ApplyDispatchBehavior adds one handler instance to each ChannelDispatcher. WCF then calls
 * HandleError for every exception that leaves an operation. Fault exceptions are logged at Info
 * level and anything else at Fatal. ProvideFault leaves the outgoing fault message untouched.
 */
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Description;
using System.Collections.ObjectModel;
using System.ServiceModel.Channels;
using System.ServiceModel;
using log4net;

namespace myDataWebService.Behaviours
{
    public class ExceptionHandler : IErrorHandler, IServiceBehavior
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ExceptionHandler));

        #region Implementation of IErrorHandler

        /// <summary>
        /// Left empty, so the fault message WCF has already built, or its default one, goes to the
        /// client unchanged.
        /// </summary>
        public void ProvideFault(System.Exception error, MessageVersion version, ref Message fault)
        {
        }

        /// <summary>
        /// Returning true tells WCF the error has been handled, so the session and instance context
        /// are not aborted because of it.
        /// </summary>
        public bool HandleError(System.Exception error)
        {
            // The cast also matches the generic FaultException<T> types, since they derive from
            // FaultException, so declared faults are logged at Info level.
            var fault = error as FaultException;
            if (fault != null)
                log.Info("Fault occurred.", fault);
            else
                log.Fatal("Unhandled exception.", error);
            return true;
        }

        #endregion

        #region Implementation of IServiceBehavior

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            // One instance is shared by all dispatchers; it holds no per-call state, only the
            // static logger.
            var errorHandler = new ExceptionHandler();
            foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                var dispatcher = channelDispatcherBase as ChannelDispatcher;

                //// ...might not be a ChannelDispatcher (There could be a MetadataExchangeChannel ...
                ////                                           ...which shouldn't have the handler added to it).
                if (dispatcher != null)
                {
                    dispatcher.ErrorHandlers.Add(errorHandler);
                }
            }
        }

        #endregion
    }
}
