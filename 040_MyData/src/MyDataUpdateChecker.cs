/*
 * Connects the shared update checker to this program. The definition URL comes from the
 * application settings and the current version from MyVersion.FullVersion. The time of the last
 * check is kept in a custom section of the per-user configuration file. GetLastCheckedTime and
 * SaveLastCheckedTime share only that section. SaveLastCheckedTime writes the value as an
 * invariant-culture sortable date string, and GetLastCheckedTime reads it back the same way.
 */
using System;
using System.Configuration;
using System.Globalization;
using Cysalix.Common.SoftwareUpdate;
using log4net;
using MyData.Core.Version;

namespace MyData
{
    /// <summary>
    /// The program's update check: the version definition is read from the appSetting
    /// UpdateDefinitionUrl of MyData.exe.config and compared with this version; the time of the last
    /// automatic check is kept in the user's configuration file, beside the form and navigation
    /// panel sizes.
    /// </summary>
    public class MyDataUpdateChecker : UpdateChecker
    {
        public const string DEFINITION_URL_SETTING = "UpdateDefinitionUrl";

        /// <summary>
        /// One logger for the class; LogError below sends the base checker's error reports to it.
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(MyDataUpdateChecker));

        private class UpdateCheckConfigSection : ConfigurationSection
        {
            public const string UPDATE_CHECK_SECTION = "MyDataUpdateCheckConfigSection";
            private const string CONFIG_LAST_CHECKED_TIME = "LastCheckedTime";

            [ConfigurationProperty(CONFIG_LAST_CHECKED_TIME, DefaultValue = "")]
            public string LastCheckedTime
            {
                get { return (string)this[CONFIG_LAST_CHECKED_TIME]; }
                set { this[CONFIG_LAST_CHECKED_TIME] = value; }
            }
        }

        /// <summary>
        /// The URL is whatever the setting holds, including null when the key is absent; the base
        /// class gets it unchanged.
        /// </summary>
        public MyDataUpdateChecker()
            : base(ConfigurationManager.AppSettings[DEFINITION_URL_SETTING], MyVersion.FullVersion)
        {
        }

        public override DateTime GetLastCheckedTime()
        {
            // PerUserRoamingAndLocal opens the local-user file, which layers over the
            // roaming-user, application and machine files, so a section found here may come from
            // any of them.
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            var section = (UpdateCheckConfigSection)config.Sections[UpdateCheckConfigSection.UPDATE_CHECK_SECTION];
            // never checked: the next automatic check runs
            if (section == null || string.IsNullOrEmpty(section.LastCheckedTime))
            {
                return DateTime.MinValue;
            }
            // The invariant culture matches the "s" pattern that SaveLastCheckedTime writes, so
            // the value reads back the same under any regional setting; stored text that is not a
            // date makes Parse throw FormatException.
            return DateTime.Parse(section.LastCheckedTime, CultureInfo.InvariantCulture);
        }

        protected override void SaveLastCheckedTime()
        {
            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            var section = (UpdateCheckConfigSection)config.Sections[UpdateCheckConfigSection.UPDATE_CHECK_SECTION];
            if (section == null)
            {
                section = new UpdateCheckConfigSection();
                section.SectionInformation.ForceSave = true;
                // A section added to a per-user configuration must allow definition down to the
                // local user, or the configuration system refuses to save it there.
                section.SectionInformation.AllowExeDefinition = ConfigurationAllowExeDefinition.MachineToLocalUser;
                config.Sections.Add(UpdateCheckConfigSection.UPDATE_CHECK_SECTION, section);
                // The first save writes the new section and its declaration into the user file;
                // the value is then set and saved as a change.
                config.Save(ConfigurationSaveMode.Full);
            }
            // DateTime.Today has no time of day, so the stored check time is always midnight of
            // the current local date.
            section.LastCheckedTime = DateTime.Today.ToString("s", CultureInfo.InvariantCulture);
            config.Save(ConfigurationSaveMode.Modified);
        }

        protected override void LogError(string message, Exception ex)
        {
            _log.Error(message, ex);
        }
    }
}
