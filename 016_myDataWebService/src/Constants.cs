/*
 * Builds file-system locations for application data: the App_Data folder, the instances config
 * file, the descriptors folder and relative per-instance paths. It also holds fixed names for a
 * config file, an SQL provider and item types.
 */
namespace myDataWebService
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Web;

    public class Constants
    {
        #region Class Methods
        public static string APP_DATA_PATH
        {
            get
            {
                // A non-null app ID means the code runs under ASP.NET hosting, so the hosting
                // app's physical path is used. Otherwise the folder of the executing assembly is
                // used.
                if (HttpRuntime.AppDomainAppId != null)
                {
                    // No separator is inserted before App_Data here, unlike the fallback below.
                    return String.Format("{0}App_Data", HttpRuntime.AppDomainAppPath);
                }

                return String.Format(@"{0}\App_Data", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            }
        }

        /// <summary>
        /// Returns a path relative to the app root. Instance "7" gives
        /// App_Data\Instances\Instance_7, and with includeFileName it gives
        /// App_Data\Instances\Instance_7\Configuration.xml. A null or empty instanceID gives an
        /// empty string.
        /// </summary>
        public static string GetInstanceSpecificPath(string instanceID, bool includeFileName = false)
        {
            if (!String.IsNullOrEmpty(instanceID))
            {
                if (includeFileName)
                {
                    return String.Format(@"{0}\{1}\Instance_{2}\{3}", "App_Data", @"Instances", instanceID, CONFIG_FILE_NAME); 
                }

                return String.Format(@"{0}\{1}\Instance_{2}", "App_Data", "Instances", instanceID);
            }

            return String.Empty;
        }
        #endregion

        #region Constants

        
        #region Configuration
        public static readonly string CONFIG_FILE_NAME = String.Format("Configuration.xml");

        /// <summary>
        /// Computed once when the type initializes, so later changes to hosting state do not change
        /// these paths.
        /// </summary>
        public static readonly string INSTANCE_CONFIG_FILE_PATH = String.Format(@"{0}\instances.config", APP_DATA_PATH);

        public class DBProviders
        {
            public const string SQL = @"System.Data.SqlClient";            
        }

        public static readonly string DEFAULT_BASE_DESCRIPTOR_FOLDER_PATH = String.Format(@"{0}\Descriptors", APP_DATA_PATH);

        #endregion

        public static String WorkItemType                   = "WorkItem";
        public static String InspectionItemType             = "InspectionItem";
        public static String CustomerRequestType            = "CustomerRequests";

        #endregion
    }
}
