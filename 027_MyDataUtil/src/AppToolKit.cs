using System.Collections.Generic;

namespace MyData.Util
{
    /// <summary>
    /// Application-wide registry of shared components, looked up by a string key such as
    /// "MyData.Component.AccessControl" or "Message Service". The program registers each
    /// component once at start-up; forms and services fetch it with GetComponent and cast it.
    /// </summary>
    public class AppToolKit
    {
        private static readonly AppToolKit instance = new AppToolKit();

        private readonly Dictionary<string, object> components = new Dictionary<string, object>();

        private AppToolKit()
        {
        }

        public static AppToolKit GetInstance()
        {
            return instance;
        }

        /// <summary>
        /// Registers a component under a key. A key that is already taken must be unregistered
        /// first: registering it again throws an ArgumentException.
        /// </summary>
        public void RegisterComponent(string key, object component)
        {
            lock (components)
            {
                components.Add(key, component);
            }
        }

        public void UnregisterComponent(string key)
        {
            lock (components)
            {
                components.Remove(key);
            }
        }

        /// <summary>
        /// Returns the component registered under the key, or null when nothing is.
        /// </summary>
        public object GetComponent(string key)
        {
            lock (components)
            {
                object component;
                components.TryGetValue(key, out component);
                return component;
            }
        }
    }
}
