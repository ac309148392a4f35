using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Cysalix.Common.Util;
using Cysalix.Controls;
using Cysalix.Data.ComboBox.Data;
using log4net;
using MyData.Components.MDComboBoxNS;

namespace MyData.Components.Attachments {
    //=== 2012.05.03 2.4.7.0 Fixed the defect #16 31/4/12 Photo problems. ===
    /// <summary>
    /// A Stateless class that contains utility methods
    /// to be called by the attachment-related components.
    /// </summary>
    public static class AttachmentUtilities {
        //=== 2012.04.27 2.4.7.0 Added CONST_INT_ATTACHMENT_UID_SELECTED_NONE ===
        internal const int CONST_INT_ATTACHMENT_UID_SELECTED_NONE = -1;

        //=== 2012.04.27 2.4.7.0 Added CONST_INT_ATTACHMENT_UID_SELECTED_MULTIPLE ===
        internal const int CONST_INT_ATTACHMENT_UID_SELECTED_MULTIPLE = -3;

        //=== 2012.05.09 2.4.7.0 Fixed the defect #28 ===
        internal const int CONST_DEFAULT_THUMBNAIL_WIDTH = 480;
        /// <summary>
        /// Both defaults are above 120, so a thumbnail requested with the defaults is always built
        /// by ImageResize rather than GetThumbnailImage.
        /// </summary>
        internal const int CONST_DEFAULT_THUMBNAIL_HEIGHT = 480;

        //=== 2012.05.14 2.4.9.0 Added Logging ===
        private static readonly ILog logger = LogManager.GetLogger(typeof (AttachmentUtilities));

        /// <summary>
        /// Abort callback delegate required by Image.GetThumbnailImage().
        /// </summary>
        private static readonly Image.GetThumbnailImageAbort delMethodIGTIA = new Image.GetThumbnailImageAbort(ThumbnailCallback);

        /// <summary>
        /// This method checks whether a file does exist within
        /// a file directory, but in a case-sensitive manner.
        /// 
        /// The input path-filename could potentially
        /// be modified, if the directory where the input
        /// path-filename is located does not contain the file
        /// 
        /// and Path.GetFullPath() returns a valid fully
        /// qualified path for a file with lower/upper case
        /// letters.
        /// 
        /// This method is preferably to be used if the tool
        /// does not perform case-sensitive path-filename lookup,
        /// and the developer wants to make sure that
        /// when copying a file (e.g., from Attachment),
        /// the case for the filename filter is perserved for
        /// further use, especially when the file
        /// should be used by a Java application
        /// that performed case-sensitive lookup for a
        /// file in a directory.
        /// 
        /// Due to the above reason, this method expects
        /// the input parameter to be passed as
        /// reference.
        /// 
        /// ApproachB:
        /// http://msdn.microsoft.com/en-us/library/system.io.path.getfilename.aspx
        /// </summary>
        /// <param name="strPathFilename">Pathname of a file to be looked up.</param>
        /// <returns>true if the path-filename exists in a case-sensitive manner.</returns>
        internal static bool IsCaseSensitiveFileExists(ref string strPathFilename) {
            // The path must include a directory part. A bare file name gives an empty directory,
            // which Directory.GetFiles rejects.
            string strFilenameCaseInsensitive = Path.GetFileName(strPathFilename);
            string strDir = Path.GetDirectoryName(strPathFilename);

            //Performs non-recursive case-insensitive lookup within the directory
            //as FileFilter pattern is wildcard (*.*)
            string[] arrStrFileExistsCaseInsensitive =
                Directory.GetFiles(strDir, strFilenameCaseInsensitive, SearchOption.TopDirectoryOnly);

            foreach (string strAssetAttachment in arrStrFileExistsCaseInsensitive) {
                //If the file matches exactly,
                if (strPathFilename.Equals(strAssetAttachment, StringComparison.Ordinal)) {
                    return true;
                }

                //Otherwise, the input path-filename
                //does not match exactly, but there is
                //one file (which did not match the input file
                //in a case-sensitive manner) in the list,
                //change the pathname to the actual filename
                //that contains one or more different cases
                //to the input path-filename (that contains all lower cases
                //due to database).
                strPathFilename = strAssetAttachment;
            }

            return false;
        }

        /// <summary>
        /// This method checks for a number of requirements before
        /// returning true. If any of the requirements fails, then
        /// this method returns false, and the reason is a
        /// MessageBox dialog is shown to the user.
        /// 
        /// The requirements checked are as follows:
        /// 1) The drag & drop source contains at least one directory.
        /// 2) Filename matches the file filter.
        /// 3) Filename is not too long.
        /// 4) No cross linked record occurs.
        /// </summary>
        /// <param name="iwwOwner">Owner of dialog to be shown to the user.</param>
        /// <param name="intFilenameMaxLength">Maximum allowable length for filename without the extension.</param>
        /// <param name="strPathDirStorage">Appointed directory into which the attachment files are allowed to be added.</param>
        /// <param name="arrStrPathFilenames">Array of pathnames into which each corresponds to the file to be added as Asset Attachment.</param>
        /// <param name="arrStrFileFiltersExtRegex">File Filters in Regular Expressions Form that act as criteria for file filtering.</param>
        /// <param name="arrStrFileFiltersDsc">Text descriptions of each file filter that corresondes to one element in arrStrFileFiltersExtRegex array.</param>
        /// <returns></returns>
        internal static DragDropErrorType IsValidMultipleFilesSelection(
            IWin32Window iwwOwner,
            int intFilenameMaxLength,
            string strPathDirStorage,
            string[] arrStrPathFilenames,
            string[] arrStrFileFiltersExtRegex,
            string[] arrStrFileFiltersDsc
            ) {
            string strFilename;
            // Each file goes through all four tests in order. The first failure shows a single
            // dialog and ends the check, and later files are not examined. An empty array returns
            // DDET_VALID without any dialog.
            foreach (string strPathFilename in arrStrPathFilenames) {
                strFilename = Path.GetFileName(strPathFilename);

                //Is directory present?
                if (IsDirectory(strPathFilename)) {
                    ShowErrMsgDirectoryPresent(iwwOwner);
                    return DragDropErrorType.DDET_DIRECTORY_PRESENT;
                }

                //Does filename match file filter?
                if (IsMismatchFileFilter(strFilename, arrStrFileFiltersExtRegex)) {
                    ShowErrMsgFileFilterMismatch(iwwOwner, arrStrFileFiltersDsc);
                    return DragDropErrorType.DDET_FILE_FILTER_MISMATCH;
                }

                //Is filename too long?
                if (IsFilenameTooLong(strFilename, intFilenameMaxLength)) {
                    ShowErrMsgFilenameTooLong(iwwOwner, intFilenameMaxLength);
                    return DragDropErrorType.DDET_FILENAME_TOO_LONG;
                }

                //Is cross linked record present?
                if (IsCrossedLinkedRecord(strPathFilename, strPathDirStorage)) {
                    ShowErrMsgCrossLinkedRecord(iwwOwner, strPathDirStorage);
                    return DragDropErrorType.DDET_CROSSED_LINKED_RECORD;
                }
            }

            return DragDropErrorType.DDET_VALID;
        }

        /// <summary>
        /// Determines whether the specified pathname (could potentially
        /// contain a full or partial pathname) is a directory?
        /// </summary>
        /// <param name="strPathFilename">Pathname to be decided on whether it is a directory?</param>
        /// <returns>Indicator to True if strPathFilename is a directory.</returns>
        internal static bool IsDirectory(string strPathFilename) {
            var fioFileInfo = new FileInfo(strPathFilename);
            return ((fioFileInfo.Attributes & FileAttributes.Directory) == FileAttributes.Directory);
        }

        /// <summary>
        /// Checks whether filename does not match any of the specified file
        /// filters.
        /// </summary>
        /// <param name="strFilename">Filename (without path) to be examined.</param>
        /// <param name="arrStrFileFiltersExt">File filter patterns in an Array object.</param>
        /// <returns></returns>
        internal static bool IsMismatchFileFilter(string strFilename, string[] arrStrFileFiltersExt) {
            foreach (string strFileFilterExt in arrStrFileFiltersExt) {
                // IsMatch is unanchored and ignores case, so a pattern matches anywhere in the
                // name: ".*\.doc" also accepts "report.docx". An empty filter list always counts
                // as a mismatch.
                if (Regex.IsMatch(strFilename, strFileFilterExt, RegexOptions.IgnoreCase)) {
                    //Short-circuit evaluation, return immediately
                    //when filename matches a filter.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// To determine whether the input filename is too long,
        /// compared to the input filename maximum length.
        /// </summary>
        /// <param name="strFilename">Filename whose length is to be checked</param>
        /// <param name="intFilenameMaxLength">The allowable maximum filename length.</param>
        /// <returns>Indicator to True if filename length is too long.</returns>
        internal static bool IsFilenameTooLong(string strFilename, int intFilenameMaxLength) {
            // Path.GetFileName keeps the extension, so the count includes it. A name exactly at
            // the maximum passes.
            return (strFilename.Length > intFilenameMaxLength);
        }

        //=== 2012.05.04 2.4.7.0 Resolved the defect #22 Dragdrop crosslink ===

        /// <summary>
        /// This method determines if cross linked record present:
        /// records from one asset ID attached as attachment to
        /// another asset ID? 
        /// </summary>
        /// <param name="strPathFilename">First Pathname to be compared.</param>
        /// <param name="strPathDirStorage">Second Pathname to be compared.</param>
        /// <returns>Indicator to True if cross linked record is present.</returns>
        internal static bool IsCrossedLinkedRecord(string strPathFilename, string strPathDirStorage) {
            //=== 2012.06.13 2.5.1.0 MDI-114 Avoided the use of PathSeparatorHelper.FormatPath(). ===
            string strParentForFilename = Cysalix.Common.Util.FileHelper.FormatPathnameForDisplay(Path.GetDirectoryName(strPathFilename));

            //=== 2012.05.07 2.4.7.0 Resolved the defect #7 ===
            strPathDirStorage = Cysalix.Common.Util.FileHelper.FormatPathnameForDisplay(strPathDirStorage);

            // Only the file's immediate parent is compared, using an ordinal string comparison
            // after both sides get the same formatting.
            return strParentForFilename.Equals(strPathDirStorage);
        }

        //=== 2012.05.08 2.4.7.0 Resolved the defect #21 ===

        /// <summary>
        /// Uses System.Windows.Forms.MessageBox to present an error
        /// message when directory is found that the user attempted
        /// to drag & drop.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        internal static void ShowErrMsgDirectoryPresent(IWin32Window iwwOwner) {
            var stbErrorMsg = new StringBuilder();
            stbErrorMsg.Append("The drag & drop source contains at least ");
            stbErrorMsg.Append("one directory.");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append("Please retry the file drag & drop ");
            stbErrorMsg.Append("operation without selecting any directory.");

            ShowErrMsgDialog(iwwOwner, stbErrorMsg, "Directory drag & drop is disallowed");
        }

        /// <summary>
        /// Presents the file filter mismatch message box to the user.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        /// <param name="arrStrFileFiltersDsc">File filter text descriptions.</param>
        internal static void ShowErrMsgFileFilterMismatch(IWin32Window iwwOwner, string[] arrStrFileFiltersDsc) {
            var stbErrorMsg = new StringBuilder();
            stbErrorMsg.Append("One or more of the file(s) did not match ");
            stbErrorMsg.Append("the expected file filter(s) specified below:");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append(Environment.NewLine);

            //Extract filter descriptions into
            //a batch statement.
            for (int index = 0; index < arrStrFileFiltersDsc.Length; index++) {
                string strFilterDsc = arrStrFileFiltersDsc[index];

                //Removes the wildcard filter *.*,
                //and only keep the description.
                strFilterDsc = Regex.Replace(strFilterDsc, @"\|.*", string.Empty).Trim();

                //Do not change this format, it is being used in DataDropSiteLinkedRecordsAttachments.
                stbErrorMsg.Append(index + 1);
                stbErrorMsg.Append(". ");
                stbErrorMsg.Append(strFilterDsc);
                stbErrorMsg.Append(Environment.NewLine);
            }

            ShowErrMsgDialog(iwwOwner, stbErrorMsg, "File filter mismatch");
        }

        //=== 2012.05.08 2.4.7.0 Resolved the defect #12 ===

        /// <summary>
        /// Uses System.Windows.Forms.MessageBox to present an error
        /// message when the filename of the filename failed
        /// the file length check.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        /// <param name="intFilenameMaxLength">The allowable maximum filename length.</param>
        internal static void ShowErrMsgFilenameTooLong(IWin32Window iwwOwner, int intFilenameMaxLength) {
            var stbErrorMsg = new StringBuilder();
            stbErrorMsg.Append("One or more of the filename(s) were ");
            stbErrorMsg.Append("found to be longer than the maximum ");
            stbErrorMsg.Append("allowable size of ");
            stbErrorMsg.Append(intFilenameMaxLength);
            stbErrorMsg.Append(" characters.");

            ShowErrMsgDialog(iwwOwner, stbErrorMsg, "Filename is too long");
        }

        /// <summary>
        /// Uses System.Windows.Forms.MessageBox to present an error
        /// message when the file to be added as attachment
        /// results in cross linked record.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        /// <param name="strPathDirStorage">Appointed directory into which the attachment files are allowed to be added.</param>
        internal static void ShowErrMsgCrossLinkedRecord(IWin32Window iwwOwner, string strPathDirStorage) {
            var stbErrorMsg = new StringBuilder();
            stbErrorMsg.Append("In order to prevent the creation ");
            stbErrorMsg.Append("of cross linked records, attachment file(s)");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append("cannot be added from the directory ");
            stbErrorMsg.Append("with the following pathname:");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append(Environment.NewLine);

            //=== 2012.06.13 2.5.1.0 MDI-114 Avoided the use of PathSeparatorHelper.FormatPath() ===
            stbErrorMsg.Append(Cysalix.Common.Util.FileHelper.FormatPathnameForDisplay(strPathDirStorage));

            ShowErrMsgDialog(iwwOwner, stbErrorMsg, "Cross linked records are disallowed");
        }

        /// <summary>
        /// Uses System.Windows.Forms.MessageBox to present an error
        /// message to the user.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        /// <param name="stbErrorMsg">StringBuilder object that stores the detailed error message to be displayed to the user.</param>
        /// <param name="strTitle">Title given for the error message.</param>
        internal static void ShowErrMsgDialog(IWin32Window iwwOwner, StringBuilder stbErrorMsg, string strTitle) {
            //=== Show the error dialog to the user. ===
            MessageBox.Show(iwwOwner, stbErrorMsg.ToString(),
                            strTitle, MessageBoxButtons.OK,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Sets the properties for Asset Attachment Category combobox.
        /// </summary>
        /// <param name="cmbMDCBCategory">Asset Attachment Category ComboBox.</param>
        internal static void InitCategory(MDComboBox cmbMDCBCategory) {
            //=== Category ===
            cmbMDCBCategory.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("globalAttachmentCategory");
            cmbMDCBCategory.Properties.ShortDescription = "category";
        }

        /// <summary>
        /// Sets the properties for Asset Attachment Sub Category combobox.
        /// </summary>
        /// <param name="cmbMDCBSubCategory">Asset Attachment Sub Category ComboBox.</param>
        internal static void InitSubCategory(MDComboBox cmbMDCBSubCategory) {
            //=== Sub Category ===
            cmbMDCBSubCategory.Properties.CollectionIdentifier = new ComboBoxCollectionIdentifier("globalAttachmentSubCategory");
            cmbMDCBSubCategory.Properties.ShortDescription = "sub_category";
        }

        /// <summary>
        /// Configures the file filter for the fdgFileDialog.
        /// </summary>
        /// <param name="fdgFileDialog">FileDialog whose FileFilter property is to be assigned.</param>
        /// <param name="affFileFilter">File filter and its index.</param>
        internal static void ConfigureFileFilter(FileDialog fdgFileDialog, IAttachmentFileFilter affFileFilter) {
            //=== 2012.05.06 2.4.7.0 Fixed the defect #9 FileFilter should be read-only. ===
            fdgFileDialog.Filter = affFileFilter.FileFilter;
            fdgFileDialog.FilterIndex = affFileFilter.FileFilterIndex;
        }

        //=== 2.4.7.0 Resolved the defect #16 Setting the folder attribute to ===
        //===         Normal after the File Copy. ===
        /// <summary>
        /// This method copies a single attachment file in srcPath-destPath.
        /// 
        /// With the release of MyData 2.1.0, this method also checks for
        /// the overwrite identifier by prompting a message box with
        /// Yes/No option to the user.
        /// </summary>
        /// <param name="iwwOwner">The object that represents the owner window for this message box.</param>
        /// <param name="strPathAttachmentFileSrc">Source Pathname for the attachment file to be copied from.</param>
        /// <param name="strPathAttachmentFileDst">Destination Pathname for Sharepoint copy.  The copied attachment file eventually appears in this path.</param>
        /// <returns>Signals if response is negative.  Error means other issues like directory does not exist.</returns>
        internal static bool AttachmentFileAdd(IWin32Window iwwOwner, string strPathAttachmentFileSrc, string strPathAttachmentFileDst) {
            if (File.Exists(strPathAttachmentFileDst)) {
                //This path-filename exists within the destination directory,
                //but make sure it is case-sensitive
                IsCaseSensitiveFileExists(ref strPathAttachmentFileDst);
                strPathAttachmentFileDst = Cysalix.Common.Util.FileHelper.FormatPathnameForDisplay(strPathAttachmentFileDst);

                //In this case, strPathAttachmentFileDst has been modified
                //(if exists), in a case-sensitive manner.
                DialogResult drResponse = MessageBox.Show(iwwOwner,
                    "The file specified below which you wish to attach " +
                        "already exists within the shared directory under the following pathname:" +
                        Environment.NewLine + strPathAttachmentFileDst + Environment.NewLine +
                        Environment.NewLine + "Are you sure you would like to overwrite the above file with the selected attachment file?",
                        "Attachment Overwrite Warning",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                // Only a No answer returns false. Failures in the delete, the directory creation
                // or the copy are thrown to the caller.
                if (drResponse == DialogResult.Yes) {
                    File.Delete(strPathAttachmentFileDst);
                }
                else {
                    return false;
                }
            }

            string strPathAttachmentDir = Path.GetDirectoryName(strPathAttachmentFileDst);
            // Missing category or asset folders are created so the copy has somewhere to land.
            if (!Directory.Exists(strPathAttachmentDir)) {
                Directory.CreateDirectory(strPathAttachmentDir);
            }

            // Overwrite is passed as true, so the copy still succeeds if a file appears at the
            // destination after the existence check.
            File.Copy(strPathAttachmentFileSrc, strPathAttachmentFileDst, true);

            //=== 2012.05.09 2.4.7.0 Resolved the defect #16 The folder attribute was ===
            //===                   read-only after the direct file copy using Path. ===
            File.SetAttributes(strPathAttachmentFileDst, FileAttributes.Normal);
            return true;
        }

        /// <summary>
        /// 2012.05.09 2.4.7.0 Resolved the defect #2B.  Changed the path
        /// for the combined attachment pathname for each attachment so
        /// that is compliant with the Java FileType requirement.
        /// 
        /// Gets the pathname for the Asset Attachment file in the Shared Directory.
        /// 
        /// Given four input, this method generates and returns
        /// the combined path + filenamein the following format:
        /// 
        /// //PathAttachments
        /// //AssetCategory/AssetID/filename
        /// </summary>
        /// <param name="strPathAttachments">PathAttachments value in Metadata.config.</param>
        /// <param name="strAssetCategoryName">Name of the asset category.</param>
        /// <param name="strAssetID">ID of the asset to which is linked to the attachment file.</param>
        /// <param name="strFilename">Filename with extension.</param>
        /// <returns>A path combined with Asset Category/Asset ID + filename.</returns>
        public static string GetPathAttachmentFile(string strPathAttachments, string strAssetCategoryName,
            string strAssetID, string strFilename) {
            var stbPathAttachmentFilename = new StringBuilder(strPathAttachments);

            Path.GetFullPath("test"); //Uses Path class to strip the trailing '\\'.
            // A separator is always added between parts, so a root that already ends in one gives
            // a doubled separator, left for GetFullPath to normalise.
            stbPathAttachmentFilename.Append(Path.DirectorySeparatorChar);
            stbPathAttachmentFilename.Append(strAssetCategoryName);
            stbPathAttachmentFilename.Append(Path.DirectorySeparatorChar);
            stbPathAttachmentFilename.Append(strAssetID);
            stbPathAttachmentFilename.Append(Path.DirectorySeparatorChar);
            stbPathAttachmentFilename.Append(strFilename);

            string pathOnUri = "";
            try {
                // GetFullPath resolves a relative root against the current working directory and
                // normalises separators, so the result is absolute. For example, "D:\Attachments"
                // with "Pumps", "P-001" and "photo.jpg" gives
                // "D:\Attachments\Pumps\P-001\photo.jpg".
                pathOnUri = Path.GetFullPath(stbPathAttachmentFilename.ToString());
                return pathOnUri;
            }
            catch (Exception ex) {
                logger.ErrorFormat("Attachment Path:{0} contains an error {1}", pathOnUri, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the filename for a single Asset Attachment row in FRM_SHAREPOINT table.
        /// </summary>
        /// <param name="drvDataRowView"></param>
        /// <returns></returns>
        internal static string GetAttachmentFilename(DataRowView drvDataRowView) {
            // "as string" gives null when the column holds DBNull.
            return drvDataRowView.Row["filename"] as string;
        }

        /// <summary>
        /// Gets the unique ID value for a single Asset Attachment
        /// row in FRM_SHAREPOINT table.
        /// </summary>
        /// <param name="drvDataRowView"></param>
        /// <returns></returns>
        internal static int GetAttachmentUinqueID(DataRowView drvDataRowView) {
            // The value goes through ToString and int.Parse, so a DBNull or non-numeric value
            // throws FormatException.
            return int.Parse(drvDataRowView.Row["uniqueID"].ToString());
        }

        /// <summary>
        /// Gets the filename for a single Asset Attachment row in FRM_SHAREPOINT table.
        /// </summary>
        /// <param name="srcBindingAttachments">BindingSource for Asset Attachment.</param>
        /// <param name="intBSrcPosition">Binding object Selected position.</param>
        /// <returns>Filename value corresponding to the currently selected rows in FRM_SHAREPOINT table.</returns>
        internal static string GetAttachmentFilename(BindingSource srcBindingAttachments, int intBSrcPosition) {
            CurrencyManager currAttachments = srcBindingAttachments.CurrencyManager;
            PropertyDescriptor pdtFilename = currAttachments.GetItemProperties()["filename"];
            // The position indexes the BindingSource list as it is currently sorted and filtered.
            return pdtFilename.GetValue(srcBindingAttachments[intBSrcPosition]) as string;
        }

        /// <summary>
        /// Returns an indicator that signals whether the directory
        /// with strPath pathname is empty.
        /// 
        /// In this method, the directory is considered empty
        /// if the directory does not contain one or more
        /// subdirectory and/or file within the first-level
        /// directory.
        /// </summary>
        /// <param name="strPath"></param>
        /// <returns>Indicator to True if the directory with strPath pathname is empty.</returns>
        internal static bool IsEmptyDir(string strPath) {
            //Returns false if the strPath does not represent a directory.
            if (!Directory.Exists(strPath)) {
                // A path that does not exist, or that names a file, is reported as not empty.
                return false;
            }

            //Checks for the presence of subdirectory in the specified directory.
            string[] arrStrDirs = Directory.GetDirectories(strPath, "*", SearchOption.TopDirectoryOnly);
            if (arrStrDirs.Length > 0) {
                return false;
            }

            //Checks for the presence of file in the specified directory.
            string[] arrStrFiles = Directory.GetFiles(strPath, "*", SearchOption.TopDirectoryOnly);
            return (arrStrFiles.Length == 0);
        }

        /// <summary>
        /// Returns file size into a human readable format
        /// with an appropriate magnitude unit (e.g., GB, MB, KB, bytes)
        /// as in standard English.
        /// </summary>
        /// <param name="strPathFilename">Pathname whose file size is to be queried.</param>
        /// <returns>File size with the magnitude unit suffixed.</returns>
        internal static string GetFormattedFileSize(string strPathFilename) {
            return GetFormattedFileSize(new FileInfo(strPathFilename).Length);
        }

        /// <summary>
        /// This method is the specialised function of GetFormattedFileSize,
        /// for providing the file size display into a human readable
        /// format with an appropriate magnitude unit (e.g., GB, MB, KB, bytes)
        /// as in standard English, given a input number of bytes.
        /// </summary>
        /// <param name="lngFileSizeInput">Input number of bytes.</param>
        /// <returns>File size with the magnitude unit suffixed.</returns>
        internal static string GetFormattedFileSize(long lngFileSizeInput) {
            string strFileSizeOutput = string.Empty;
            string strSuffix = string.Empty;

            double fileSize = lngFileSizeInput;
            int count = 0;
            // The loop divides only while the value is above 1024, so exactly 1024 stays "1024
            // bytes". 1536 becomes "1.50 KB", and 2048 becomes "2 KB".
            while (fileSize > 1024) {
                fileSize /= 1024;
                count++;
            }

            switch (count) {
                case 0:
                    strSuffix = " bytes";
                    break;
                case 1:
                    strSuffix = " KB";
                    break;
                case 2:
                    strSuffix = " MB";
                    break;
                case 3:
                    strSuffix = " GB";
                    break;
                // From a terabyte up the count passes 3, and the raw byte count is shown instead:
                // 2,000,000,000,000 shows as "2000000000000 bytes".
                default:
                    //Revert to use bytes:
                    fileSize = lngFileSizeInput;
                    strSuffix = " bytes";
                    break;
            }

            //Amount of fraction to show up to two places.
            strFileSizeOutput = fileSize.ToString("F");

            //Strips off the trailing ".00", but perservers other digits,
            //such as .24.
            if (strFileSizeOutput.EndsWith(".00")) {
                strFileSizeOutput = strFileSizeOutput.Remove(strFileSizeOutput.Length - 3, 3);
            }

            return strFileSizeOutput + strSuffix;
        }

        //=== 2012.04.23 2.4.6.0 Added File Filter menu option for filtering files. ===

        /// <summary>
        /// Converts File Filters in File.Extension (i.e., *.*, *.doc, *.pdf, etc.) into
        /// Regular Expression format, since .NET's Regex class does not accept
        /// this particular format.
        /// 
        /// Given one or more File Filters expressed in file extension format (i.e., *.*, *.jpg, *.gif),
        /// this method closely examines each character within the File Filter,
        /// and then replaces this character with an appropriate Regex representation.
        /// </summary>
        /// <param name="fileFiltersExt">File filters in File.Extension that are to be converted to Regex representation.</param>
        /// <returns>File Filters converted to Regex format.</returns>
        public static string[] GenerateFileFilterExtsInRegexForm(string[] fileFiltersExt) {
            var fileFiltersExtRegex = new string[fileFiltersExt.Length];
            for (int i = 0; i < fileFiltersExt.Length; i++) {
                string fileFilterExt = fileFiltersExt[i];

                //Regex: preceded by the \ (slash) character, each .
                //(dot) character means Matches a literal character.
                fileFilterExt = fileFilterExt.Replace(".", "\\.");

                //Regex: . (dot): Matches any character.
                //Regex: * (asterisk or star) Matches the preceding elements 0 or more times.
                fileFilterExt = fileFilterExt.Replace("*", ".*");

                fileFiltersExtRegex[i] = fileFilterExt;
            }

            return fileFiltersExtRegex;
        }

        /// <summary>
        /// Gets an appropriate image thumbnail.
        /// 
        /// If the input photo is of size 220 x 275,
        /// produces a pixelated thumbnail when the dimension
        /// exceeds 120 pixels.  To avoid the pixelated thumbnail,
        /// we shall use a special implementation in the event
        /// of an input photo with dimension less than 128 pixels,
        /// a requirement of Image.GetThumbnailImage() method.
        /// </summary>
        /// <param name="strPathPhoto">Pathname to photo.</param>
        /// <param name="intMaxThumbWidth">Maximum width of thumbnail.</param>
        /// <param name="intMaxThumbHeight">Maximum height of thumbnail.</param>
        /// <returns></returns>
        internal static Image GetImageThumbnail(string strPathPhoto,
            int intMaxThumbWidth = CONST_DEFAULT_THUMBNAIL_WIDTH, int intMaxThumbHeight = CONST_DEFAULT_THUMBNAIL_HEIGHT) {
            // The thumbnail is a separate image drawn from the loaded one, so disposing the loaded
            // image does not affect the result. Disposing it also releases the file, which
            // Image.FromFile holds open while the image lives.
            using (Image imageInput = Image.FromFile(strPathPhoto, true)) {
                Image imageThumbnail = GetImageThumbnail(imageInput, intMaxThumbWidth, intMaxThumbHeight);
                return imageThumbnail;
            }
        }

        /// <summary>
        /// Gets an appropriate image thumbnail.
        /// 
        /// If the input photo is of size 220 x 275,
        /// produces a pixelated thumbnail when the dimension
        /// exceeds 120 pixels.  To avoid the pixelated thumbnail,
        /// we shall use a special implementation in the event
        /// of an input photo with dimension less than 128 pixels,
        /// a requirement of Image.GetThumbnailImage() method.
        /// </summary>
        /// <param name="imgOriginal">Original image to be resized and converted to thumbnail.</param>
        /// <param name="intMaxThumbWidth">Maximum width of thumbnail.</param>
        /// <param name="intMaxThumbHeight">Maximum height of thumbnail.</param>
        /// <returns></returns>
        private static Image GetImageThumbnail(Image imgOriginal,
            int intMaxThumbWidth = CONST_DEFAULT_THUMBNAIL_WIDTH, int intMaxThumbHeight = CONST_DEFAULT_THUMBNAIL_HEIGHT) {
            Image imgOutput = null;

            //Resolves the issue of thumbnail pixelation
            //when intMaxThumbWidth and intMaxThumbHeight are less than 128...
            if (intMaxThumbWidth < 121 && intMaxThumbHeight < 121) {
                imgOutput = GetImageThumbnailInternal(imgOriginal, intMaxThumbWidth, intMaxThumbHeight);
            }
            else {
                imgOutput = GetImageThumbnailScaled(imgOriginal,
                                                    new Size(intMaxThumbWidth, intMaxThumbHeight));
            }

            return imgOutput;
        }

        /// <summary>
        /// Produces a thumbnail with the dimension that is at least either
        /// the width and/or height not exceeding 128 pixels.  If this
        /// statement is violated, Image.GetThumbnailImage() will produce
        /// a thumbnail with pixelation effect.
        /// </summary>
        /// <param name="imgImageInput">Input image to be converted to thumbnail.</param>
        /// <param name="intMaxThumbWidth">Maximum thumbnail photo width in pixels.</param>
        /// <param name="intMaxThumbHeight">Maximum thumbnail photo height in pixels.</param>
        /// <returns></returns>
        internal static Image GetImageThumbnailInternal(Image imgImageInput, int intMaxThumbWidth, int intMaxThumbHeight) {
            Size sszImageThumbnail = ComputeIdealImageSizePreseveAspectRatio(imgImageInput, intMaxThumbWidth, intMaxThumbHeight);

            try {
                Image imgOutput = imgImageInput.GetThumbnailImage(sszImageThumbnail.Width, sszImageThumbnail.Height, delMethodIGTIA, IntPtr.Zero);
                return imgOutput;
            }
            catch (Exception) {
                // Any failure in GetThumbnailImage yields null, so callers of the small-thumbnail
                // path must expect a null image.
                return null;
            }
        }

        /// <summary>
        /// Dummy callback method required by GetThumbnailImage() method.
        /// </summary>
        /// <returns></returns>
        private static bool ThumbnailCallback() {
            // Returning false tells GetThumbnailImage never to abort.
            return false;
        }

        /// <summary>
        /// Given an input image and an input size, returns a
        /// true size (width and height) of the thumbnail
        /// that is not pixelated while preserving the
        /// original input image's aspect ratio.
        /// </summary>
        /// <param name="imgImageInput">Input image from which the thumbnail is to be generated.</param>
        /// <param name="sszThumbnailSize">Input size of output thumbnail.</param>
        /// <returns></returns>
        private static Image GetImageThumbnailScaled(Image imgImageInput, Size sszThumbnailSize) {
            return ImageResize(imgImageInput, sszThumbnailSize, true);
        }

        /// <summary>
        /// Determines the ideal image size while preserving
        /// its aspect ratio, given an input image and
        /// its maximum allowable width and height.
        /// </summary>
        /// <param name="imgInput">Input image whose width and height are to be scaled.</param>
        /// <param name="intWidthMax">Maximum width.</param>
        /// <param name="intHeightMax">Maximum height.</param>
        /// <returns>Ideal scaled image size (width, height).</returns>
        internal static Size ComputeIdealImageSizePreseveAspectRatio(Image imgInput,
                                                                     int intWidthMax, int intHeightMax) {
            double dblHWRatioMaximum = 0;
            // With a maximum width of zero or less the maximum ratio stays 0, so every image with
            // a positive size takes the height-limited branch.
            if (intWidthMax > 0) {
                dblHWRatioMaximum = ((double) intHeightMax/(double) intWidthMax);        //Maximum H/W ratio (2:2.5 = 1:1.25)
            }

            int intWidthOriginal;                                               //Image's original width
            double dblHeightOriginal;                                           //Image's original height

            int intWidthScaled, intHeightScaled;                                //Scaled width & height.

            intWidthScaled = intHeightScaled = -1;

            SizeF szfOriginalSize = imgInput.PhysicalDimension;
            // The width is truncated to a whole number here, while the height stays a double until
            // the end.
            intWidthOriginal = (int) szfOriginalSize.Width;
            dblHeightOriginal = imgInput.PhysicalDimension.Height;

            //For error free operation, if either original width or height exceeds the maximum,
            if (intWidthOriginal >= 1 && dblHeightOriginal >= 1 &&
                (intWidthOriginal > intWidthMax || dblHeightOriginal > intHeightMax)) {
                double dblOriginalHWRatio = (dblHeightOriginal/(double) intWidthOriginal);

                // The ratio decides which side limits. With a 480 x 480 maximum (ratio 1), a 2000
                // x 1000 image (ratio 0.5) takes the width branch and becomes 480 x 240. A 1000 x
                // 2000 image (ratio 2) takes this height branch and becomes 240 x 480. The +0.5
                // rounds to the nearest pixel.
                if (dblOriginalHWRatio > dblHWRatioMaximum) //Rule out height as primary factor.
                {
                    intWidthScaled = (int) ((intHeightMax/dblOriginalHWRatio) + 0.5);
                    intHeightScaled = intHeightMax;
                }
                else //Rule out width as primary consideration.
                {
                    intWidthScaled = intWidthMax;
                    intHeightScaled = (int) ((intWidthMax*dblOriginalHWRatio) + 0.5);
                }
            }
            else {
                //Keep the original proprietries.
                intWidthScaled = intWidthOriginal;
                intHeightScaled = (int) dblHeightOriginal;
            }

            return new Size(intWidthScaled, intHeightScaled);
        }

        /// <summary>
        /// Resizes the current image to the specified size,
        /// preserving its aspect ratio if reuqested.
        /// </summary>
        /// <param name="imgInput">Image to be resized. The data type is image.</param>
        /// <param name="sszOutputSize">Output resized size (width & height), for the resized image. The data type is a size.</param>
        /// <param name="blnIsPreservedAspectRatio">
        /// Signals whether to preserve the aspect ratio. A value of  true preservs the 
        /// aspect ratio. A value of false does not preserv the aspect ratio, and the image
        /// is resized to the specified width and height.
        /// </param>
        /// <returns>Resized image.</returns>
        private static Image ImageResize(Image imgInput, Size sszOutputSize, bool blnIsPreservedAspectRatio) {
            int intWidthOriginal = imgInput.Width;
            int intWidthOutput = sszOutputSize.Width;

            int intHeightOriginal = imgInput.Height;
            int intHeightOutput = sszOutputSize.Height;
            double dblWidthRatio, dblHeightRatio, dblRatio;

            //=== Determine the scaling factor magnitude using the smaller ===
            //=== width or height ratio in order to support only down scaling. ===
            if (blnIsPreservedAspectRatio) {
                // An image smaller than the output in both dimensions is scaled up by the smaller
                // of the two ratios. For example, 220 x 275 into 480 x 480 uses 480/275, about
                // 1.745, giving roughly 384 x 480.
                if (intWidthOriginal < intWidthOutput && intHeightOriginal < intHeightOutput) {
                    dblWidthRatio = (double) intWidthOutput / intWidthOriginal;
                    dblHeightRatio = (double) intHeightOutput / intHeightOriginal;
                    dblRatio = Math.Min(dblWidthRatio, dblHeightRatio);
                    intWidthOutput = (int)(dblRatio * intWidthOriginal);
                    intHeightOutput = (int)(dblRatio * intHeightOriginal);
                }
                else
                {
                    // Otherwise the image can only shrink. An image that already fits keeps its
                    // size, and one with a side too large is reduced on both sides: 300 x 600 into
                    // 480 x 480 gives 240 x 480.
                    sszOutputSize = ComputeIdealImageSizePreseveAspectRatio(imgInput, intWidthOutput, intHeightOutput);
                    intWidthOutput = sszOutputSize.Width;
                    intHeightOutput = sszOutputSize.Height;
                }
            }

            //=== Setup up a bitmap to store resize result. ===
            var bmpResized = new Bitmap(intWidthOutput, intHeightOutput, PixelFormat.Format24bppRgb);
            // Carrying over the input's DPI keeps the output's resolution metadata the same as the
            // input's.
            bmpResized.SetResolution(imgInput.HorizontalResolution, imgInput.VerticalResolution);

            using (Graphics grfResized = Graphics.FromImage(bmpResized))
            {
                //=== Assign resize and composite quality options for output image. ===
                grfResized.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                grfResized.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                grfResized.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                //=== Draw the specified image, scaled to the resized rectangle. ===
                //=== Use a pixel as a unit of graphics, in order to support ===
                //=== printing of the output photo. ===
                grfResized.DrawImage(imgInput, 
                    new Rectangle(0, 0, intWidthOutput, intHeightOutput),
                    new Rectangle(0, 0, intWidthOriginal, intHeightOriginal), GraphicsUnit.Pixel);
            }
            return bmpResized;
        }

        /// <summary>
        /// Resizes the image by its percentage.
        /// 
        /// If the input and output format were mismatched,
        /// then an image in memory will be lost, and the
        /// original image in file will be different than
        /// the resized and output image in File Save As.
        /// 
        /// Therefore, it is recommended to use the same input type
        /// just because it is difficult to determine the
        /// format of the input image without acquiring
        /// a file stream on it.
        /// </summary>
        /// <param name="imgInput">Original image to be resized.</param>
        /// <param name="dblScaleFactor">Scale factor magnitude.</param>
        /// <returns>Resized output image.</returns>
        internal static Image ImageScaleByFactor(Image imgInput, double dblScaleFactor) {
            //Returned resized image:
            int intWidthOut = (int)(imgInput.Width * dblScaleFactor);
            // Sizes are truncated, so 1001 x 0.5 gives 500. A factor small enough to give a zero
            // width or height makes the Bitmap constructor throw.
            int intHeightOut = (int)(imgInput.Height * dblScaleFactor);

            var imgOutput = new Bitmap(intWidthOut, intHeightOut, PixelFormat.Format24bppRgb);
            imgOutput.SetResolution(imgInput.HorizontalResolution, imgInput.VerticalResolution);

            Graphics imgInputShrunk = Graphics.FromImage(imgOutput);
            // The black fill shows wherever the input is transparent, since the 24bpp output has
            // no alpha.
            imgInputShrunk.Clear(Color.Black);
            imgInputShrunk.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            imgInputShrunk.DrawImage(imgInput, new Rectangle(0, 0, intWidthOut, intHeightOut),
                    new Rectangle(0, 0, imgInput.Width, imgInput.Height), GraphicsUnit.Pixel);
            imgInputShrunk.Dispose();

            return imgOutput;
        }

        //=== 2012.05.09 2.4.7.0 Resolved the defect #22 Did not apply ===
        //===                   a rotation transform to thumbnail. ===

        /// <summary>
        /// Rotates the input image based on the specified rotation angle in degrees
        /// and the rotation orientation, returning the output image that is not
        /// pixelated.
        /// 
        /// Although the Image.RoateFlip() method could apply a rotation transform,
        /// the output is a pixelated as it was done on top of the thumbnail.
        /// </summary>
        /// <param name="imgInput">Original image to be rotated.</param>
        /// <param name="dblAngle">Specifcy the angle of the clockwise rotation in degrees.</param>
        /// <param name="eroRotationOrientation">Where RO_LEFT (counter-clockwise) and RO_RIGHT (clockwise).</param>
        /// <returns></returns>
        internal static Image ImageRotate(Image imgInput, double dblAngle, RotationOrientation eroRotationOrientation)
        {
            //Unlike System.Drawing.RotateFlipType, .NET does not accept a counter-clockwise operation
            //for Bitmap.RotateFlip(), which could be achieved by performing a complementary
            //clockwise operation.
            if (eroRotationOrientation == RotationOrientation.RO_LEFT)
            {
                // A left turn becomes the complementary right turn: 90 to the left is done as 270
                // to the right.
                return ImageRotate(imgInput, (360 - dblAngle), RotationOrientation.RO_RIGHT);
            }

            var stbRotateFlipType = new StringBuilder("Rotate");
            // The "###" format rounds to a whole number and prints nothing for zero. So 89.6
            // becomes "Rotate90FlipNone", and 0 becomes "RotateFlipNone", which matches no member.
            stbRotateFlipType.Append(dblAngle.ToString("###"));
            stbRotateFlipType.Append("FlipNone");

            var rftImageRotation = RotateFlipType.RotateNoneFlipNone;
            try
            {
                // Enum.Parse needs an exact member name, so only 90, 180 and 270 produce a
                // rotation. Any other angle, such as 45 or the 360 that a left turn of 0 becomes,
                // makes the parse throw and leaves RotateNoneFlipNone in place.
                rftImageRotation = (RotateFlipType)Enum.Parse(typeof (RotateFlipType), stbRotateFlipType.ToString(), true);
            }
            catch (Exception)
            {
                //Do nothing.
                //Fall back to use RotateNoneFlipNone
            }

            // The rotation is applied to a new Bitmap copy, so the input image stays unrotated and
            // stays owned by the caller.
            var imgOutput = new Bitmap(imgInput);
            imgOutput.RotateFlip(rftImageRotation);
            return imgOutput;
        }

        /// <summary>
        /// Converts image file extension into an ImageFormat object.
        /// </summary>
        /// <param name="strImageFileExt">File extension for the file whose value is returned.</param>
        /// <returns>ImageFormat object. null if not supported or if conversion failed.</returns>
        internal static ImageFormat FromImageFileExtToImageFormat(string strImageFileExt) {
            // Every dot is removed and the result is lower-cased, so ".JPG", "jpg" and "JPEG" are
            // all accepted.
            strImageFileExt = strImageFileExt.Replace(".", string.Empty).ToLower();

            //=== 2012.05.11 2.4.9.0 The original switch conditions ===
            //===                   did not work. ===
            switch (strImageFileExt) {
                case "bmp":
                    return ImageFormat.Bmp;
                case "emf":
                    return ImageFormat.Emf;
                case "gif":
                    return ImageFormat.Gif;
                case "ico":
                    return ImageFormat.Icon;
                case "jpg":
                case "jpeg":
                    return ImageFormat.Jpeg;
                case "png":
                    return ImageFormat.Png;
                case "tif":
                case "tiff":
                    return ImageFormat.Tiff;
                case "wmf":
                    return ImageFormat.Wmf;
                default:
                    return null;
            }
        }

        /// <summary>
        /// This method clean ups a file stream without throwing an exception.
        /// </summary>
        /// <param name="fsmPhotoStream">FileStream to be cleaned up.</param>
        /// <returns>Success indicator to true.</returns>
        internal static bool FileStreamCleanup(ref FileStream fsmPhotoStream) {
            if (fsmPhotoStream == null) {
                return false;
            }

            try {
                fsmPhotoStream.Close();
                fsmPhotoStream.Dispose();
                // The caller's variable is cleared through the ref only after Close and Dispose
                // succeed. A null stream returns false.
                fsmPhotoStream = null;
                return true;
            }
            catch (Exception) {
                //Do nothing that we wanted to avoid the popup of a message
                //that item does not exists while cleanup is happening in
                //AppDomain exit, may throws FileNotFoundException.
                return false;
            }
        }

        /// <summary>
        /// Cleans up memory space used by an image instance.
        /// </summary>
        /// <param name="imgInput">Image to be cleaned up.</param>
        /// <returns>True if clean up is successful.</returns>
        internal static bool ImageCleanup(Image imgInput) {
            // This overload clears only its own copy of the reference. The caller's variable still
            // points at the disposed image.
            return ImageCleanup(ref imgInput);
        }

        /// <summary>
        /// Cleans up memory space used by an image instance.
        /// </summary>
        /// <param name="imgInput">Image to be cleaned up.</param>
        /// <returns>True if clean up is successful.</returns>
        internal static bool ImageCleanup(ref Image imgInput) {
            if (imgInput == null) {
                return false;
            }

            try {
                imgInput.Dispose();
                imgInput = null;
                return true;
            }
            catch (Exception) {
                //Do nothing that we wanted to avoid the popup of a message
                //that item does not exists while cleanup is happening in
                //AppDomain exit.
                return false;
            }
        }

        /// <summary>
        /// Uses System.Windows.Forms.MessageBox to present an error
        /// message when resize and rotation transforms failed from
        /// within the Photo context menu.
        /// </summary>
        /// <param name="iwwOwner">All windows forms object.</param>
        /// <param name="objE">Exception source.</param>
        internal static void ShowErrMsgPhotoTransformsFailed(IWin32Window iwwOwner, Exception objE) {
            var stbErrorMsg = new StringBuilder();

            stbErrorMsg.Append("The photo resize and/or rotation ");
            stbErrorMsg.Append("transform(s) could not be applied.");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append("A detailed error message appears below:");
            stbErrorMsg.Append(Environment.NewLine);
            stbErrorMsg.Append(objE.Message);

            MessageBox.Show(iwwOwner, stbErrorMsg.ToString(), "Failed to apply photo transform(s)",
                MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Gets a full pathname and filename for a temporary photo.
        /// </summary>
        /// <param name="iwwOwner">Popup's owner.</param>
        /// <returns>Full pathname to a temporary photo filename.</returns>
        internal static string GetTempPhotoName(IWin32Window iwwOwner) {
            string strTempPhotoName = string.Empty;
            try {
                // GetTempFileName creates an empty file under that name, so the path already
                // exists on return.
                strTempPhotoName = Path.GetTempFileName();
            }
            catch (IOException objE) {
                var stbErrorMsg = new StringBuilder();

                stbErrorMsg.Append("The system failed to setup a temporary ");
                stbErrorMsg.Append("file for manipulating the input photo.");
                stbErrorMsg.Append(Environment.NewLine);
                stbErrorMsg.Append(Environment.NewLine);
                stbErrorMsg.Append("A detailed error message appears below:");
                stbErrorMsg.Append(Environment.NewLine);
                stbErrorMsg.Append(objE.Message);

                MessageBox.Show(iwwOwner, stbErrorMsg.ToString(), "Failed to create temporary photo file",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }

            // On an IOException the dialog is shown and an empty string is returned. Other
            // exceptions are not caught.
            return strTempPhotoName;
        }

        //===============2013.08.28 2.5.16.2 Fixed the MDI-215  Oversized photo problem.=============
        /// <summary>
        /// This method iteratively resizes the input image until the input
        /// image is one that has a file size less than or equal to
        /// the target size in bytes.
        /// </summary>
        /// <param name="path">Input image file path.</param>
        /// <param name="targetSizeBytes">The maximum file size in bytes.</param>
        /// <returns></returns>
        public static Image CompressImageToTargetSize(string path, long targetSizeBytes)
        {
            var img = Image.FromFile(path);
            // This is taken once, before any scaling, because each scaled copy is a new in-memory
            // bitmap whose own RawFormat no longer names the file's encoding.
            var format = img.RawFormat; //Preserve the original format
            // JPEG is decided from the file extension, not from the image data. JPEGs are measured
            // by re-encoding as JPEG, and anything else by re-encoding in the original raw format.
            var isJpeg = isJpegFormat(Path.GetExtension(path));

            var size = GetImageFileSizeBytes(img, format, isJpeg);
            int scaleCount = 0;
            try
            {
                while (size > targetSizeBytes)
                {
                    // size/targetSizeBytes is integer division on longs, so the 0.25 step is taken
                    // only when the image is at least six times the target. For a 500,000-byte
                    // target, 3,000,000 bytes gives 6 and scales to a quarter, while 2,900,000
                    // gives 5 and scales by 0.70. A target of zero with a non-empty image throws
                    // DivideByZeroException.
                    var scaleFactor = (size/targetSizeBytes) > 5 ? 0.25 : 0.70;
                    
                    // Each pass scales the previous result, not the original, so the factors
                    // multiply: two 0.70 passes leave about 49 percent of each dimension.
                    var imgPrevious = img;
                    img = ImageScaleByFactor(img, scaleFactor);
                    imgPrevious.Dispose();

                    size = GetImageFileSizeBytes(img, format, isJpeg);
                    scaleCount++;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            // When the file already meets the target the loop never runs. The image returned is
            // then the one from Image.FromFile, which keeps the file open until that image is
            // disposed.
            return img;
        }

        public static ImageFormat GetImageFormat(string extension)
        {
            // This lookup is case-sensitive and needs the leading dot, so ".JPG" and "jpg" both
            // return null.
            switch (extension)
            {
                case ".jpg":
                    return ImageFormat.Jpeg;
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".png":
                    return ImageFormat.Png;
                case ".gif":
                    return ImageFormat.Gif;
            }
            return null;
        }

        //========================End of 2.5.16.2========================

        #region Private methods

        private static bool isJpegFormat(String extension)
        {
            // The extension is lower-cased first, so ".JPG" and ".Jpeg" both count as JPEG.
            return extension.ToLower().Equals(".jpg") || extension.ToLower().Equals(".jpeg");
        }

        private static Image reduceJpegResolution(Image image, float qualityScale)
        {
            var b = new Bitmap(image);
            //Change this file size by setting this resolution.
            b.SetResolution(qualityScale, qualityScale);
            return b;
        }

        /// <summary>
        /// Gets the file size that would be used, if saving occurs.
        ///
        /// Source: http://stackoverflow.com/questions/2359675/reducing-resolution-of-a-jpeg-image-to-a-specified-image-size?rq=1
        /// </summary>
        /// <param name="image">Image from which an estimate of file size occurs.</param>
        /// <param name="format">Image format that is to be used to estimate size in bytes.</param>
        /// <param name="isJpeg">Signals whether the image is to be estimated as JPEG.</param>
        /// <returns>File size.</returns>
        private static long GetImageFileSizeBytes(Image image, ImageFormat format, bool isJpeg)
        {
            // The image is encoded into memory, and the stream length is the byte count a save in
            // that format would produce with the encoder's default settings.
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Position = 0; //Always rewind the file, because saving an image onto memory suggests that the memory is being filled progressively.
                image.Save(ms, isJpeg ? ImageFormat.Jpeg : format);
                return ms.Length;
            }
        }
        #endregion
    }

}
