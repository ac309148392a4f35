using System.Data;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Manage Photo Control Action Class
    /// </summary>
    public class PhotoControlAction : AttachmentControlAction
    {
        /// <summary>
        /// Filter pairs are listed one per format, followed by a combined "All Supported Image
        /// Files" pair built from every extension, so a dialog can offer each type alone or all at
        /// once.
        /// </summary>
        public PhotoControlAction()
        {
            // Extensions must stay in step with the descriptions below; the combined filter is
            // built only from this list, so a type added here but not there still appears in the
            // "All Supported" entry.
            fileFilterExtensions = new string[] { 
                "*.bmp", "*.gif", "*.ico", "*.jpeg", "*.jpg", "*.png", "*.tiff", "*.tif", "*.wmf"
            };

            // Each entry is a complete "text | pattern" pair, so it is appended to the filter as
            // it stands, without adding another separator.
            fileFilterDescriptions = new string[] { "Windows Bitmap Files [*.bmp] | *.bmp", "Graphics Interchange Format Files [*.gif] | *.gif",
            "Icon Files [*.ico] | *.ico", "Joint Photographic Experts Group Files [*.jpeg ; *.jpg] | *.jpeg ; *.jpg", 
            "Portable Network Graphics Files [*.png] | *.png", "Tagged Image File Format Files [*.tiff ; *.tif] | *.tiff ; *.tif",
            "Windows Metafile Format Files [*.wmf] | *.wmf"};

            // Must run after both arrays are assigned, because configureFileFilter reads them
            // through FileFilterDescriptions and FileFilterExtensions.
            fileFilter = configureFileFilter();
            // FileDialog.FilterIndex is one-based, so with seven descriptions the value 8 selects
            // the combined entry appended last as the default.
            fileFilterIndex = this.fileFilterDescriptions.Length + 1;
        }
        public override string ModuleName
        {
            get { return "Photos"; }
        }

        public override string AttachmentDirectory
        {
            get { return "Photos"; }
        }

        /// <summary>
        /// Builds the FileDialog File Filter construct
        /// e.g. Supported File Format [*.doc; *.xls; ...|*.doc; ...
        /// 
        /// The filter consists of the following format: 
        /// 1st value: File-Format-Description-String followed by stored Extensions with delimited value of ; and 
        /// 2nd value: Extension of the File Format only e.g. Extension = *.doc; *.xls; ...
        /// </summary>
        /// <returns>String</returns>
        private string configureFileFilter()
        {
            System.Text.StringBuilder filter = new System.Text.StringBuilder();

            // Every description is followed by "|", which joins it to the next pair and also to
            // the combined entry appended after the loop.
            foreach (string description in this.FileFilterDescriptions)
            {
                filter.Append(description);
                filter.Append("|");
            }

            filter.Append("All Supported Image Files [");

            System.Text.StringBuilder extension = new System.Text.StringBuilder();

            foreach (string ext in this.FileFilterExtensions)
            {
                extension.Append(ext);
                extension.Append(";");
            }

            // Drops the trailing ";" left by the loop; with an empty extension list Length is 0
            // and this would throw.
            extension.Remove(extension.Length - 1, 1);
            filter.Append(extension.ToString());
            // The same joined list serves as both the visible text inside the brackets and the
            // pattern after the separator, e.g. "[*.bmp;*.gif] | *.bmp;*.gif".
            filter.Append("] | ");
            filter.Append(extension.ToString());

            return filter.ToString();
        }

        /// <summary>
        /// AttachmentSingleEdit provides a Photo Singe Editing Dialog
        /// </summary>
        /// <param name="rowView">selected FileList Row</param>
        /// <param name="dataColumns">none</param>
        /// <param name="attachmentsPath">Attachments Path</param>
        /// <param name="assetCategoryName">none. Photos do not require Asset Category as files are referenced by AttachmentID</param>
        /// <param name="assetID">none. Photos do not require AssetID as files are referenced by AttachmentID</param>
        /// <param name="hintPath">none</param>
        /// <returns>bool</returns>
        public override bool AttachmentSingleEdit(DataRowView rowView, DataColumnCollection dataColumns, string attachmentsPath, string assetCategoryName, string assetID, string hintPath)
        {
            // Disposing the dialog in the using block releases its window handle once ShowDialog
            // returns.
            using (PhotoEditorSingle editor = new PhotoEditorSingle(rowView, dataColumns, attachmentsPath, assetCategoryName, assetID, hintPath))
            {
                // The dialog gets this action as its file filter source, so its file picker uses
                // the filter and index built in the constructor.
                editor.AttachmentFileFilter = this;
                DialogResult result = editor.ShowDialog(this.Controller.Parent);

                // Only OK counts as a change; Cancel and every other result return false.
                return (result == DialogResult.OK);
            }
        }

        /// <summary>
        /// AttachmentBulkAdd provides a Photo Bulk Adding Dialog
        /// </summary>
        /// <param name="dragDropFilePaths">String[]</param>
        /// <param name="attachmentsBindingSource">Attachments BindingSource</param>
        /// <param name="dataColumns">none</param>
        /// <param name="attachmentsPath">Attachments Path</param>
        /// <param name="assetCategoryName">none. Photos do not require Asset Category as image files are referenced by AttachmentID</param>
        /// <param name="assetFormName">none. Photos do not require Asset Form as image files are referenced by AttachmentID</param>
        /// <param name="assetID">none. Photos do not require AssetID as image files are referenced by AttachmentID</param>
        /// <param name="parentID">none. Photos do not require ParentID as image files are referenced by AttachmentID</param>
        /// <returns>bool</returns>
        public override bool AttachmentBulkAdd(string[] dragDropFilePaths, BindingSource attachmentsBindingSource, DataColumnCollection dataColumns, string attachmentsPath, string assetCategoryName, string assetFormName, string assetID, int parentID)
        {
            using (PhotoEditorBulk editor = new PhotoEditorBulk(dragDropFilePaths, attachmentsBindingSource, dataColumns, attachmentsPath, assetCategoryName, assetFormName, assetID, parentID))
            {
                editor.AttachmentFileFilter = this;
                DialogResult result = editor.ShowDialog(this.Controller.Parent);

                return (result == DialogResult.OK);
            }
        }

        /// <summary>
        /// AttachmentBulkEdit provides a Photo Bulk Editing Dialog
        /// </summary>
        /// <param name="rowView">DataRowView</param>
        /// <param name="dataColumns">none</param>
        /// <param name="attachmentsPath">Attachments Path</param>
        /// <param name="assetCategoryName">none. Photo do not require Asset Category as image files are referenced by AttachmentID</param>
        /// <param name="assetID">none. Photo do not require AssetID as image files are referenced by AttachmentID</param>
        /// <returns>bool</returns>
        public override bool AttachmentBulkEdit(DataRowView[] rowView, DataColumnCollection dataColumns, string attachmentsPath, string assetCategoryName, string assetID)
        {
            // Same editor type as bulk add, built from the selected rows rather than from dropped
            // file paths.
            using (PhotoEditorBulk editor = new PhotoEditorBulk(rowView, dataColumns, attachmentsPath, assetCategoryName, assetID))
            {
                editor.AttachmentFileFilter = this;
                DialogResult result = editor.ShowDialog(this.Controller.Parent);

                return (result == DialogResult.OK);
            }
        }
    }
}
