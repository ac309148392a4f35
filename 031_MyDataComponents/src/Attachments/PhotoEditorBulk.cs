/*
 * Specialises the bulk attachment editor for photos; the base class does the adding and editing,
 * and this class only names the form and gives the kind name the base reads.
 */
using System.Data;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Adds several photos to a record with the same details, or changes the details of the
    /// photos selected.
    /// </summary>
    public class PhotoEditorBulk : AttachmentEditorBulk
    {
        /// <summary>
        /// Constructor for adding the files at the given paths as new photos.
        /// </summary>
        public PhotoEditorBulk(string[] paths, BindingSource bindingSource, DataColumnCollection dataColumns,
            string attachmentsPath, string assetCategoryName, string assetFormName, string assetID, int parentID)
            : base(paths, bindingSource, dataColumns, attachmentsPath, assetCategoryName, assetFormName, assetID, parentID)
        {
            Name = "PhotoEditorBulk";
        }

        /// <summary>
        /// Constructor for editing the photo rows passed as row views.
        /// </summary>
        public PhotoEditorBulk(DataRowView[] rowViews, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID)
            : base(rowViews, dataColumns, attachmentsPath, assetCategoryName, assetID)
        {
            Name = "PhotoEditorBulk";
        }

        protected override string KindName
        {
            get { return "Photo"; }
        }
    }
}
