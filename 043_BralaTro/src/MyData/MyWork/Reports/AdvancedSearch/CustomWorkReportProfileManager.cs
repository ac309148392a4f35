/*
 * Keeps a list of custom work report profiles and stores it as one XML file beneath a shared
 * directory. The constructor starts with an empty list and records the shared root. Load reads the
 * file when it exists, replaces the whole list and then raises Loaded; Save writes the current
 * list back to the same path. Each path lookup builds the ReportingProfiles and WorkReport folders
 * under the root and creates any level that is missing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using System.Windows.Forms;
using MyData.Util;
using MyData.Data;
using MyData.Core;

namespace MyData.MyWork.Reports.AdvancedSearch
{
    public class CustomWorkReportProfileManager
    {

        #region Fields

        public List<CustomWorkReportProfile> Profiles;
        /// <summary>
        /// Root folder captured once at construction; every path below is built from it.
        /// </summary>
        private readonly string sharedDirectory;
        #endregion
        #region Constructor

        public CustomWorkReportProfileManager()
        {
            Profiles = new List<CustomWorkReportProfile>();
            sharedDirectory = MDUtilities.MDPSharedDirPath;
        }

        #endregion

        #region Public Methods

        #region Properties

        /// <summary>
        /// The directory containing the CustomWorkReportProfile files
        /// </summary>
        private string ProfileDirectory
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(sharedDirectory);
                sb.Append(Path.DirectorySeparatorChar);
                sb.Append("ReportingProfiles");
                sb.Append(Path.DirectorySeparatorChar);
                // Each level is checked and created in turn, so reading this property can create
                // up to two folders on disk.
                if (!Directory.Exists(sb.ToString()))
                {
                    Directory.CreateDirectory(sb.ToString());
                }
                sb.Append("WorkReport");
                sb.Append(Path.DirectorySeparatorChar);
                if (!Directory.Exists(sb.ToString()))
                {
                    Directory.CreateDirectory(sb.ToString());
                }
                // With a shared root "S" this yields "S/ReportingProfiles/WorkReport/", using the
                // platform's separator, with a trailing separator so file or folder names can be
                // appended directly.
                return sb.ToString();
            }
        }

        /// <summary>
        /// The path to the CustomWorkReportProfile file
        /// </summary>
        private string ProfilePath
        {
            get
            {
                StringBuilder sb = new StringBuilder(ProfileDirectory);
                sb.Append("CustomReport.xml");
                return sb.ToString();
            }
        }

        #endregion

        /// <summary>
        /// Deserializes CustomWorkReportProfiles from 
        /// an XML file into the list Profiles.
        /// </summary>
        public bool Load()
        {
            return Load(ProfilePath);
        }

        #region Events

        /// <summary>
        /// An event that clients can use to be notified whenever the
        /// report profiles has been loaded.
        /// </summary>
        public event EventHandler<EventArgs> Loaded;

        /// <summary>
        /// Deserializes CustomWorkReportProfiles from 
        /// an XML file into the list Profiles.
        /// </summary>
        private bool Load(string path)
        {
            // A missing file returns false and leaves Profiles and Loaded untouched.
            if (File.Exists(path))
            {
                XmlSerializer deserializer = new XmlSerializer(typeof(List<CustomWorkReportProfile>));
                TextReader tr = new StreamReader(path);
                try
                {
                    // The deserialized list replaces Profiles rather than merging into it; if
                    // deserialization throws, the reader is still closed, the exception propagates
                    // and Loaded is not raised.
                    Profiles = (List<CustomWorkReportProfile>)deserializer.Deserialize(tr);
                }
                finally
                {
                    tr.Close();
                }
                OnLoaded();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Raises the Loaded event.
        /// </summary>
        protected void OnLoaded()
        {
            // Raising only when someone has subscribed avoids invoking a null delegate.
            if (Loaded != null)
            {
                Loaded(this, new EventArgs());
            }
        }
        #endregion
        /// <summary>
        /// Serializes the Profiles list to 
        /// an XML file.
        /// </summary>
        public void Save()
        {
            Save(ProfilePath);
        }

        /// <summary>
        /// Serializes the Profiles list to 
        /// an XML file.
        /// </summary>
        internal void Save(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<CustomWorkReportProfile>));
            // This StreamWriter constructor creates the file or truncates an existing one, so the
            // saved list fully replaces what was on disk.
            TextWriter tw = new StreamWriter(path);
            try
            {
                serializer.Serialize(tw, Profiles);
            }
            finally
            {
                tw.Close();
            }
        }

        /// <summary>
        /// Returns a per-report-type folder under WorkReport and creates it when missing; for
        /// example "Summary" gives ".../WorkReport/Summary/".
        /// </summary>
        internal string GetReportTypePath(string reportType)
        {
            StringBuilder sb = new StringBuilder(ProfileDirectory);
            sb.Append(reportType);                     
            sb.Append(Path.DirectorySeparatorChar);
            if (!Directory.Exists(sb.ToString()))
            {
                Directory.CreateDirectory(sb.ToString());
            }
            return sb.ToString();
        } 
        #endregion

    }
}
