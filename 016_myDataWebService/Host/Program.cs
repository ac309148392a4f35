// The self-hosted start of the myData web service, in place of IIS: has the service host factory create
// the services at BaseAddress + "<Service>.svc" with the bindings and behaviours of the service's
// web configuration (basic HTTP with large quotas, metadata, ExceptionHandler), opens them, serves the
// web application's pages under the same address (PageHost) and waits.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using myDataWebService.OldWebService;

namespace myDataWebService.Host
{
    internal static class Program
    {
        /// <summary>The protected CreateServiceHost of the factory, as IIS calls it for each .svc.</summary>
        private sealed class SelfHostFactory : ServiceHost.ServiceHostFactory
        {
            public System.ServiceModel.ServiceHost Create(Type serviceType, Uri address)
            {
                return CreateServiceHost(serviceType, new[] { address });
            }
        }

        /// <summary>
        /// The service's ExceptionHandler behaviour with what .NET's WCF does and Mono's does not: an
        /// exception of the service's constructor (the licence check's fault) reaches the dispatcher as
        /// itself, not wrapped in a TargetInvocationException; a FaultException that the operation's
        /// contract does not declare still goes to the caller as that fault (Mono answers an internal
        /// error); and a handler that reports the error handled does not stop the fault's reply (Mono
        /// then answers an empty message), so ExceptionHandler logs and this answers "not handled".
        /// </summary>
        private sealed class NetFrameworkDispatch : IServiceBehavior, IInstanceProvider, IErrorHandler
        {
            private readonly Behaviours.ExceptionHandler exceptionHandler = new Behaviours.ExceptionHandler();
            private Type serviceType;

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                try
                {
                    return Activator.CreateInstance(serviceType);
                }
                catch (TargetInvocationException ex)
                {
                    ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }

            public object GetInstance(InstanceContext instanceContext)
            {
                return GetInstance(instanceContext, null);
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
                var disposable = instance as IDisposable;
                if (disposable != null) disposable.Dispose();
            }

            public bool HandleError(Exception error)
            {
                exceptionHandler.HandleError(error);
                return false;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                exceptionHandler.ProvideFault(error, version, ref fault);
                var faultException = error as FaultException;
                if (fault == null && faultException != null)
                    fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
            }

            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                serviceType = serviceDescription.ServiceType;
                foreach (ChannelDispatcherBase channelDispatcherBase in serviceHostBase.ChannelDispatchers)
                {
                    var channelDispatcher = (ChannelDispatcher)channelDispatcherBase;
                    channelDispatcher.ErrorHandlers.Add(this);
                    foreach (EndpointDispatcher endpoint in channelDispatcher.Endpoints)
                        endpoint.DispatchRuntime.InstanceProvider = this;
                }
            }

            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
                Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }
        }

        private static int Main(string[] args)
        {
            // IIS runs the service in its physical folder: App_Data and the instance paths are read from there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            string baseAddress = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["BaseAddress"];
            var services = new Dictionary<Type, Type>
            {
                { typeof(MyDataService), typeof(myDataWebService.IMyDataService) },
                { typeof(MyDataSMPService), typeof(IMyDataSMPService) },
                { typeof(MyData15Service), typeof(OldWebService.IMyDataService) }
            };
            var hosts = new List<System.ServiceModel.ServiceHost>();
            foreach (var service in services)
            {
                var address = new Uri(baseAddress + service.Key.Name + ".svc");
                System.ServiceModel.ServiceHost host;
                try
                {
                    host = new SelfHostFactory().Create(service.Key, address);
                }
                catch (Exception ex)
                {
                    // The factory's start-up stops where its code stops (with no database: at the variable
                    // manager, before the licence service is registered). The service is opened all the same,
                    // as the factory's first step creates it, so that calls reach its code: its licence
                    // check then refuses each of them (InvalidLicenseFault).
                    Console.Error.WriteLine("{0}: the service host factory failed: {1}", service.Key.Name, ex.Message);
                    host = new System.ServiceModel.ServiceHost(service.Key, address);
                }
                var binding = new BasicHttpBinding
                {
                    MaxReceivedMessageSize = int.MaxValue,
                    MaxBufferSize = int.MaxValue,
                    ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
                };
                host.AddServiceEndpoint(service.Value, binding, "");
                host.Description.Behaviors.Add(new ServiceMetadataBehavior { HttpGetEnabled = true });
                host.Description.Behaviors.Find<ServiceDebugBehavior>().IncludeExceptionDetailInFaults = false;
                host.Description.Behaviors.Add(new NetFrameworkDispatch());
                host.Open();
                hosts.Add(host);
                Console.WriteLine("{0} open at {1}", service.Key.Name, address);
            }
            PageHost.Serve(baseAddress);
            Console.WriteLine("{0}Configuration/Editor.aspx open", baseAddress);
            Console.WriteLine("myData web service started; press Enter to stop.");
            Console.ReadLine();
            foreach (var host in hosts) host.Close();
            return 0;
        }
    }
}
