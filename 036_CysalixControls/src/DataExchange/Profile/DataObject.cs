/*
 * Describes a profile file found under a folder, holding its full path, its path relative to that
 * folder, its directory and the loaded Profile. The relative name comes from cutting the folder
 * prefix off the full path.
 */
using System.IO;

namespace Cysalix.Controls.DataExchange.Profile
{
    public class DataObject
    {
        private readonly string filePath;

        private readonly Cysalix.DataExchange.Core.Profile profile;

        private readonly string fileName;

        private readonly string dirPath;

        public DataObject(string filePath, Cysalix.DataExchange.Core.Profile profile, string folderPath)
        {
            this.filePath = filePath;
            this.profile = profile;
            // Strips as many leading characters as folderPath has; for example
            // "/data/profiles/sub/a.xml" with folder "/data/profiles" gives "/sub/a.xml". A
            // folderPath longer than filePath makes Remove throw.
            this.fileName = filePath.Remove(0, folderPath.Length);
            // Directory of the file itself, which can be a subfolder of folderPath.
            this.dirPath = Path.GetDirectoryName(filePath);
        }

        public string FilePath
        {
            get
            {
                return this.filePath;
            }
        }

        public string FileName
        {
            get
            {
                return this.fileName;
            }
        }

        public string DirectoryPath
        {
            get
            {
                return this.dirPath;
            }
        }

        /// <summary>
        /// Read from the profile at each access, not copied at construction.
        /// </summary>
        public string Description
        {
            get
            {
                return this.profile.Description;
            }
        }

        public Cysalix.DataExchange.Core.Profile Profile
        {
            get
            {
                return this.profile;
            }
        }
    }
}
