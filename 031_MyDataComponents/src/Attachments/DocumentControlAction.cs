using System;
using System.Data;
using System.Windows.Forms;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Implement DocumentControlAction.
    /// </summary>
    public class DocumentControlAction : AttachmentControlAction
    {
        /// <summary>
        /// Add/Update a Single Document.
        /// </summary>
        /// <param name="rowView"></param>
        /// <param name="dataColumns"></param>
        /// <param name="attachmentsPath"></param>
        /// <param name="assetCategoryName"></param>
        /// <param name="assetID"></param>
        /// <param name="hintPath"></param>
        /// <returns></returns>
        public override bool AttachmentSingleEdit(DataRowView rowView, DataColumnCollection dataColumns,
            string attachmentsPath, string assetCategoryName, string assetID, string hintPath)
        {
            DocumentEditorSingle documentEditor = new DocumentEditorSingle(rowView, dataColumns,
                attachmentsPath, assetCategoryName, assetID, hintPath);
            // The dialog receives this action as its file filter. It must be set before
            // ShowDialog, which blocks until the dialog closes.
            documentEditor.AttachmentFileFilter = this;
            // Controller.Parent is cast to IWin32Window to own the modal dialog. A parent that is
            // not one throws InvalidCastException.
            DialogResult result = documentEditor.ShowDialog((IWin32Window)Controller.Parent);
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here after its result has been read.
            documentEditor.Dispose();
            // Only OK counts as success. Cancel or closing the window returns false.
            return (result == DialogResult.OK);
        }
        /// <summary>
        /// Add a Single or Multiple Document.
        /// </summary>
        /// <param name="dragDropFilePaths"></param>
        /// <param name="attachmentsBindingSource"></param>
        /// <param name="dataColumns"></param>
        /// <param name="attachmentsPath"></param>
        /// <param name="assetCategoryName"></param>
        /// <param name="assetFormName"></param>
        /// <param name="assetID"></param>
        /// <param name="parentID"></param>
        /// <returns></returns>
        public override bool AttachmentBulkAdd(string[] dragDropFilePaths, BindingSource attachmentsBindingSource,
            DataColumnCollection dataColumns, string attachmentsPath, string assetCategoryName, string assetFormName,
            string assetID, int parentID)
        {
            // This add overload takes the dropped file paths and the binding source. The edit
            // overload below takes existing rows instead.
            DocumentEditorBulk documentEditorBulk = new DocumentEditorBulk(dragDropFilePaths, attachmentsBindingSource, dataColumns,
                attachmentsPath, assetCategoryName, assetFormName, assetID, parentID);
            documentEditorBulk.AttachmentFileFilter = this;                     
            DialogResult result = documentEditorBulk.ShowDialog((IWin32Window)Controller.Parent);
            documentEditorBulk.Dispose();
            return (result == DialogResult.OK);
        }        
        /// <summary>
        /// Edit Multiple Documents.
        /// </summary>
        /// <param name="rowView"></param>
        /// <param name="dataColumns"></param>
        /// <param name="attachmentsPath"></param>
        /// <param name="assetCategoryName"></param>
        /// <param name="assetID"></param>
        /// <returns></returns>
        public override bool AttachmentBulkEdit(DataRowView[] rowView, DataColumnCollection dataColumns,
            string attachmentsPath, string assetCategoryName, string assetID)
        {
            DocumentEditorBulk documentEditorBulk = new DocumentEditorBulk(rowView, dataColumns,
                attachmentsPath, assetCategoryName, assetID);
            documentEditorBulk.AttachmentFileFilter = this;
            DialogResult result = documentEditorBulk.ShowDialog((IWin32Window)Controller.Parent);
            documentEditorBulk.Dispose();
            return (result == DialogResult.OK);
        }

        /// <summary>
        /// Get the Module name.
        /// </summary>
        public override string ModuleName
        {
            // The module name and the attachment directory are both "Documents" but are read
            // separately, so changing one does not change the other.
            get { return "Documents"; }
        }
        /// <summary>
        /// Get the name of the attachment directory in local environment.
        /// </summary>
        public override string AttachmentDirectory
        {
            get { return "Documents"; }
        }

    }
}
