/*
 * Keeps a process-wide map from a requested type to one registered object. Register adds a new
 * entry or replaces an existing one for that exact type, and Get returns null when nothing is
 * registered.
 */
using System;
using System.Collections.Generic;

namespace myDataWebService.ServiceHost
{
    public static class ServiceLocator
    {
        private static readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

        public static void Register<T>(T service) where T : class
        {
            if (services.ContainsKey(typeof(T)))
            {
                services[typeof(T)] = service;
                return;
            }
            services.Add(typeof(T), service);
        }

        public static T Get<T>() where T : class
        {
            if (services.ContainsKey(typeof(T)))
            {
                return (T)services[typeof(T)];
            }
            return null;
        }
    }
}
