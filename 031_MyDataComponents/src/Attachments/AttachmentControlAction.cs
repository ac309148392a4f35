using System.Data;
using System.IO;
using System.Windows.Forms;

using Cysalix.Common.Util;

namespace MyData.Components.Attachments
{
    #region Interfaces

    /*
     * Developers need to derive from this class to support an asset category's user
     * action with asset attachments (e.g. attaching files, viewing attached files,
     * removing asset files, ...).
     */
    public abstract class AttachmentControlAction : IAttachmentControlAction, IAttachmentFileFilter
    {
        // This is a handle for a mother control of this control action (also refer as controller).
        private AttachmentController controller;

        protected string[] fileFilterDescriptions;
 
        // Regular expression of extension values
        protected string[] fileFiltersExtensionsRegex;

        #region Abstract Members
        /// <summary>
        /// Subclasses supply the per-category edit and add behaviour. Each returns a bool to report
        /// the outcome to the caller.
        /// </summary>
        public abstract bool AttachmentSingleEdit(DataRowView rowView,
                                                  DataColumnCollection dataColumns,
                                                  string attachmentsPath,
                                                  string assetCategoryName,
                                                  string assetID,
                                                  string hintPath);


        public abstract bool AttachmentBulkAdd(string[] dragDropFilePaths,
                                               BindingSource attachmentsBindingSource,
                                               DataColumnCollection dataColumns,
                                               string attachmentsPath,
                                               string assetCategoryName,
                                               string assetFormName,
                                               string assetID,
                                               int parentID);


        public abstract bool AttachmentBulkEdit(DataRowView[] rowView,
                                                DataColumnCollection dataColumns,
                                                string attachmentsPath,
                                                string assetCategoryName,
                                                string assetID);

        public abstract string ModuleName { get; }
        public abstract string AttachmentDirectory { get; }

        #endregion Abstract Members

        #region Properties, Getters, Setters

        public AttachmentController Controller
        {
            set { this.controller = value; }
            get { return controller; }
        }

        /// <summary>
        /// Controller must be assigned before this is called, because its Parent is passed as the
        /// owner when launching the file. The path is built from the attachments folder, category,
        /// asset ID and file name. The launcher's result is returned.
        /// </summary>
        public virtual bool AttachmentOpen(
            BindingSource attachmentsBindingSource,
            string attachmentsPath,
            string assetCategoryName,
            string assetID,
            string filename)
        {
            // Get attachment file to be opened from attachments table (child table records of the asset)
            string fileToOpen = AttachmentUtilities.GetPathAttachmentFile(attachmentsPath, assetCategoryName, assetID, filename);

            // Launch the attachment file using default file application
            return FileHelper.LaunchFileUsingDefaultApp(Controller.Parent, fileToOpen);
        }

        /// <summary>
        /// Default filter in "description | pattern" form offers every file until a subclass or
        /// caller sets its own.
        /// </summary>
        protected string fileFilter = "All Files [*.*] | *";  // Supported file attachment filter ("Word (*.doc)|*.doc;*.docx");
        
        /// <summary>
        /// The index is 1-based like OpenFileDialog.FilterIndex, so 1 selects the first
        /// description|pattern pair in FileFilter.
        /// </summary>
        protected int fileFilterIndex = 1;  // Supported file attachment filter index ("Word (*.doc)|*.doc;*.docx" = 1);

        /// <summary>
        /// The single "*" extension matches the all-files default filter above.
        /// </summary>
        protected string[] fileFilterExtensions = new string[] {"*"};  // Accepted file extension(s) array ([0]=doc, [1]=docx)

        public virtual string FileFilter
        {
            set
            {
                // Null or empty values are ignored, so FileFilter keeps its last non-empty value
                // and never becomes empty.
                if (string.IsNullOrEmpty(value) == false)
                    this.fileFilter = value;
            }
            get
            {
                return fileFilter;
            }
        }

        public virtual int FileFilterIndex
        {
            set { this.fileFilterIndex = value; }
            get { return fileFilterIndex; }
        }

        public virtual string[] FileFilterExtensions
        {
            set
            {
                // Null is ignored, leaving both the previous extensions and their regex forms in
                // place.
                if (value != null)
                {
                    fileFilterExtensions = value;
                    // The regex form is rebuilt on every assignment so it always matches the
                    // current extensions.
                    fileFiltersExtensionsRegex = AttachmentUtilities.GenerateFileFilterExtsInRegexForm(FileFilterExtensions);
                }
            }
            get { return fileFilterExtensions; }
        }

        /// <summary>
        /// File filter's friendly descriptions.
        /// Specifically for Excel file extensions, please set values [xls, xlsx] to "Excel 97 - 2003 Worksheet (*.xls), Excel Worksheet (*.xlsx)"
        /// </summary>
        public virtual string[] FileFilterDescriptions
        {
            // Null is ignored. The field stays null until a non-null array is assigned.
            set { if (value != null) fileFilterDescriptions = value; }
            get { return fileFilterDescriptions; }
        }
        
        public string[] FileFilterExtensionsInRegexForm
        {
            get
            {
                // This covers the default {"*"} extensions, which are never passed through the
                // setter and so have no regex form until first read.
                if (fileFiltersExtensionsRegex == null)
                    fileFiltersExtensionsRegex = AttachmentUtilities.GenerateFileFilterExtsInRegexForm(FileFilterExtensions);

                return fileFiltersExtensionsRegex;
            }
        }
        #endregion Properties, Getters, Setters
    }

    #endregion
}
