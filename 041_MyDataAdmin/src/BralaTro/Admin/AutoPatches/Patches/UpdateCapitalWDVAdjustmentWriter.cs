/*
 * Writes result lines to a new text log in the PatchLog folder under the shared directory. The
 * constructor creates that folder if it is absent; each Write call opens a file named with the
 * current local time in sortable format, colons replaced by spaces, writes a database line and a
 * column header, then each supplied string as its own line, and closes the file even if writing
 * throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using MyData.Util;

namespace MyData.Admin.AutoPatches.Patches
{
    public class UpdateCapitalWDVAdjustmentWriter
    {
        public UpdateCapitalWDVAdjustmentWriter()
        {
            if (!Directory.Exists(_directory)) Directory.CreateDirectory(_directory);
        }

        #region methods to write the string to text file
        public void Write(List<string> stringsToWrite,string database)
        {
            var timestamp = new StringBuilder(DateTime.Now.ToString("s")).Replace(':', ' ');
            var stream = new StreamWriter(string.Format(_filePath, timestamp));
            try
            {
                stream.WriteLine("Update Treatment Table in Database:{0}", database);
                stream.WriteLine(
                    "TreatmentID, TreatmentDate, OldTreatmentTimeStamp, NewTreatmentTimeStamp, OriginalValue, UpdatedValue, Archive1TimeStamp, Archive2TimeStamp, Comment, Action");

                foreach (var s in stringsToWrite)
                {
                    stream.WriteLine(s);
                }
            }
            finally
            {
                stream.Close();
            }

        }
        #endregion

        private static string _directory = MDUtilities.MDPSharedDirPath + "//PatchLog//";
        private static string _filePath = _directory + "UpdateCapitalWDVAdjustmentLog{0}.txt";
    }
}
