/*
 * Performs attachment actions against a binding source or selected rows, given the attachments
 * path and the asset's category and ID. It also carries the file filter members through
 * IAttachmentFileFilter.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using System.Data;

namespace MyData.Components.Attachments
{
    public interface IAttachmentControlAction : IAttachmentFileFilter
    {
        bool AttachmentOpen (BindingSource attachmentsBindingSource,
            string attachmentsPath, string assetCategoryName,string assetID,string filename);

        bool AttachmentSingleEdit(DataRowView rowView,
            DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID, string hintPath);

        /// <summary>
        /// Bulk add takes the dropped file paths, the form name and a parent ID, which the open and
        /// single-edit calls do not take.
        /// </summary>
        bool AttachmentBulkAdd(string[] dragDropFilePaths,
            BindingSource attachmentsBindingSource,
            DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetFormName,
            string assetID, int parentID);

        bool AttachmentBulkEdit(DataRowView[] rowView,
            DataColumnCollection dataColumns, string attachmentsPath,
            string assetCategoryName, string assetID);

        AttachmentController Controller { get; set; }

        string ModuleName { get; }

        string AttachmentDirectory { get; }

  }
}
