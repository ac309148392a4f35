/*
 * Keeps a most-recent-first list of configuration file paths, plus a chosen default, the last user
 * and an auto-login flag, in a form XmlSerializer can persist; members that check the disk are
 * marked XmlIgnore. Add moves a path to the front, and ValidConfigurations lists the default
 * first, then other existing files. File existence is checked on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;

namespace MyData.Components.Security.ConfigControl
{
    [Serializable]
    public class ConfigurationSeletion
    {
        /// <summary>
        /// Index 0 is the most recently added path.
        /// </summary>
        private List<ConfigurationInfo> _configurations;
        public string DefaultConfigurationPath
        {
            get;
            set;
        }
        public List<ConfigurationInfo> ConfigurationInfos
        {
            get
            {
                return _configurations;
            }
            set
            {
                _configurations = value;
            }
        }                   
        public string RecentUser
        {
            get;
            set;
        }
        public bool AutoLogin
        {
            get;
            set;
        }

        [XmlIgnore]
        public ConfigurationInfo DefaultConfiguration
        {
            get
            {
                if (!string.IsNullOrEmpty(DefaultConfigurationPath))
                {
                    // Yields null if the default path's entry was removed or its file no longer
                    // exists.
                    return _configurations.FirstOrDefault(c => c.IsValidPath && c.FilePath == DefaultConfigurationPath);
                }
                return null;
            }
        }

        public IEnumerable<ConfigurationInfo> ValidConfigurations
        {
            get
            {
                var result = new List<ConfigurationInfo>();
                // With a valid default, this drops to 3, so at most four entries are returned in
                // total.
                var maxRecent = 4;
                if (DefaultConfiguration != null)
                {
                    result.Add(DefaultConfiguration);
                    maxRecent--;
                }
                // Skipping the default path stops it from being listed twice.
                result.AddRange(_configurations.Where(c => c.FilePath != DefaultConfigurationPath && c.IsValidPath).Take(maxRecent));
                return result;
            }
        }


        public ConfigurationSeletion()
        {
            _configurations = new List<ConfigurationInfo>();
            RecentUser = string.Empty;
            AutoLogin = true;
            
        }
        public void CleanUp()
        {
            _configurations.RemoveAll(c => !c.IsValidPath);
            
        }



        public void Add(string path)
        {
            // Reusing an existing entry keeps paths unique, so Add only reorders a known path.
            ConfigurationInfo info = _configurations.FirstOrDefault(c => c.FilePath == path);
            if (info != null)
            {
                _configurations.Remove(info);
            }
            else
            {
                info = new ConfigurationInfo(path);
            }
            _configurations.Insert(0, info);
        }
       
        public void Remove(string path)
        {
            // DefaultConfigurationPath is left as is, but DefaultConfiguration then returns null.
            _configurations.RemoveAll(c => c.FilePath == path);
        }

        public bool Contains(string path)
        {
            return _configurations.Any(c => c.FilePath == path);
        }

        public void SetDefaultConfiguration(string path)
        {
            // A path not already in the list is ignored, and the current default stays.
            if (Contains(path))
            {
                DefaultConfigurationPath = path;
            }
        }
    }

    [Serializable]
    public class ConfigurationInfo
    {
        public string FilePath
        {
            get;
            set;
        }

        [XmlIgnore]
        public bool IsValidPath
        {
            get
            {
                return !string.IsNullOrEmpty(FilePath) && File.Exists(FilePath);
            }
        }
        [XmlIgnore]
        public string FileName
        {
            get
            {
                // Returns null for a missing file rather than a name derived from a stale path.
                if (!IsValidPath) return null;
                return Path.GetFileNameWithoutExtension(FilePath);
            }
        }
        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild entries.
        /// </summary>
        public ConfigurationInfo()
        {

        }
        public ConfigurationInfo(string path)
        {
            FilePath = path;
        }
    }
}
