using System;
using System.IO;
using Cysalix.Common.Util;
using MyData.Components.Preferences;
using MyData.Util;

namespace MyData.Components.Reporting
{
    public class ReportHelper
    {
        public static string ReportLogoFilePath
        {
            get
            {
                String logoFilePath = null;
                // The preference component is looked up on every read. If it is missing or not an
                // IPreference, the default logo is used.
                Object obj=AppToolKit.GetInstance().GetComponent("MyData.Core.Preference");
                if (obj is IPreference)
                {
                    IPreference preference = obj as IPreference;
                    logoFilePath = preference.CouncilLogoPath;
                }

                //if no council logo is specified or council logo file does not exist, then use the jpg file under installation directory

                if (logoFilePath == null || !File.Exists(logoFilePath))
                {
                    String appPath = MDUtilities.ApplicationDataPath;
                    // This is the same default logo file that XmlReportEngine falls back to when
                    // the chosen logo cannot be loaded.
                    logoFilePath = appPath + @"\Report\report.logo.jpg";
                }

                return logoFilePath;
            }
        }
    }
}
