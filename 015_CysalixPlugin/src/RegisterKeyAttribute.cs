using System;

namespace Cysalix.Plugin
{
    /// <summary>
    /// An attribute to be placed on plugin classes so the plugin manager knows to register this plugin with the configuration service and can register the keys with the config values.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    public class RegisterKeyAttribute : Attribute
    {
        public string Key { get; set; }
        
        public string Description { get; set; }

        /// <summary>
        /// Stored only; the plugin manager's key registration does not read this flag.
        /// </summary>
        public Boolean IsInternal { get; set; }

        public Boolean IsProtected { get; set; }
        
        /// <summary>
        /// AllowMultiple lets one class carry several keys; each key must be unique per class or
        /// loading fails.
        /// </summary>
        public RegisterKeyAttribute(string key, string description, bool isInternal = false, bool isProtected = false)
        {
            this.Key = key;
            this.Description = description;
            this.IsInternal = isInternal;
            this.IsProtected = isProtected;
        }

    }
}
