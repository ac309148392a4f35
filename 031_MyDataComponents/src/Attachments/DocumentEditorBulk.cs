/*
 * Fixes the bulk attachment editor to documents: both constructors pass their arguments straight
 * to the base class, one for adding files and one for editing selected rows, and set the form's
 * Name.
 */
using System.Data;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Adds several documents to a record with the same details, or changes the details of the
    /// documents selected.
    /// </summary>
    public class DocumentEditorBulk : AttachmentEditorBulk
    {
        public DocumentEditorBulk(string[] paths, BindingSource bindingSource, DataColumnCollection dataColumns,
            string attachmentsPath, string assetCategoryName, string assetFormName, string assetID, int parentID)
            : base(paths, bindingSource, dataColumns, attachmentsPath, assetCategoryName, assetFormName, assetID, parentID)
        {
            Name = "DocumentEditorBulk";
        }

        public DocumentEditorBulk(DataRowView[] rowViews, DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID)
            : base(rowViews, dataColumns, attachmentsPath, assetCategoryName, assetID)
        {
            Name = "DocumentEditorBulk";
        }

        protected override string KindName
        {
            // Used in the titles "Add Documents" and "Edit Documents"; the base constructor reads
            // it before this class's constructor body runs, so it must not depend on fields.
            get { return "Document"; }
        }
    }
}
