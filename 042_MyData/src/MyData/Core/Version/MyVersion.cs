/*
 * Builds version strings once, in the static constructor, from a fixed application version and a
 * build number, and joins them as FullVersion.
 */
using System;
using System.Linq;

namespace MyData.Core.Version
{
    public class MyVersion
    {
        public static readonly string ApplicationVersion;
        private static readonly string SubversionBuild;
        public static readonly string FullVersion;

        static MyVersion()
        {
            ApplicationVersion = "2.0.2";
            SubversionBuild = "45361";
            // SubversionBuild must be assigned first because BuildVersion reads it. Here
            // FullVersion becomes "2.0.2.45361".
            FullVersion = string.Format("{0}.{1}", ApplicationVersion, BuildVersion);
        }

        public static string BuildVersion
        {
            get
            {
                return SubversionBuild.Contains("$") ? "0" : SubversionBuild;
            }
        }
    }
}
