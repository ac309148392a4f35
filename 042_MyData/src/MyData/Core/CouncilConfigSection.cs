/*
 * Maps a configuration section onto eight string attributes holding a council's contact details
 * and logo path. Each property reads and writes the section's base indexer under its own attribute
 * key, and every attribute defaults to an empty string when it is absent.
 */
using System;
using System.Configuration;

namespace MyData.Core
{
    /// <summary>
    /// Values come from the attributes of the section element that the configuration system reads,
    /// and setters change only the in-memory section.
    /// </summary>
    public class CouncilConfigSection : ConfigurationSection
    {
        #region Properties

        [ConfigurationProperty("Name", DefaultValue = "")]
        public String Name
        {
            get
            {
                // The key string must match the name in the attribute above. With the empty
                // default, a missing attribute yields an empty string rather than null, so callers
                // need no null check.
                return ((String)(this["Name"]));
            }
            set
            {
                this["Name"] = value;
            }
        }

        [ConfigurationProperty("Address", DefaultValue = "")]
        public String Address
        {
            get
            {
                return ((String)(this["Address"]));
            }
            set
            {
                this["Address"] = value;
            }
        }

        [ConfigurationProperty("Telephone", DefaultValue = "")]
        public String Telephone
        {
            get
            {
                return ((String)(this["Telephone"]));
            }
            set
            {
                this["Telephone"] = value;
            }
        }

        [ConfigurationProperty("Facsimile", DefaultValue = "")]
        public String Facsimile
        {
            get
            {
                return ((String)(this["Facsimile"]));
            }
            set
            {
                this["Facsimile"] = value;
            }
        }

        [ConfigurationProperty("EMail", DefaultValue = "")]
        public String EMail
        {
            get
            {
                return ((String)(this["EMail"]));
            }
            set
            {
                this["EMail"] = value;
            }
        }

        [ConfigurationProperty("WebSite", DefaultValue = "")]
        public String WebSite
        {
            get
            {
                return ((String)(this["WebSite"]));
            }
            set
            {
                this["WebSite"] = value;
            }
        }

        /// <summary>
        /// Kept separate from EMail, so the section can hold a general contact address and a
        /// support address independently.
        /// </summary>
        [ConfigurationProperty("SupportEMail", DefaultValue = "")]
        public String SupportEMail
        {
            get
            {
                return ((String)(this["SupportEMail"]));
            }
            set
            {
                this["SupportEMail"] = value;
            }
        }

        /// <summary>
        /// The path is returned exactly as written, with no check that it exists.
        /// </summary>
        [ConfigurationProperty("LogoPath", DefaultValue = "")]
        public String LogoPath
        {
            get
            {
                return ((String)(this["LogoPath"]));
            }
            set
            {
                this["LogoPath"] = value;
            }
        }

        #endregion
    }
}
