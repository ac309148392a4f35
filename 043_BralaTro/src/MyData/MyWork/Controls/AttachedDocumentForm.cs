/*
 * Two dialogs that host the shared attachment controls for work items and inspection assets. Each
 * public constructor passes the owner's kind and ID to a private one. That constructor builds a
 * DataTableManager over the documents or photos table, a controller over the manager, and the
 * control. It initialises the control with the shared directory path and then points the
 * controller at the owner. The two classes differ only in the table, controller, action and
 * control types.
 */
using System.Windows.Forms;
using Cysalix.Data.Database;
using Cysalix.Data.Database.DataManager;
using DevExpress.XtraEditors;
using MyData.Components.Attachments;
using MyData.Components.Attachments.Data;
using MyData.Data;
using MyData.MyWork.Entity.XPO;
using MyData.Util;

namespace MyData.MyWork.Controls
{
    /// <summary>
    /// The documents attached to a work item or to an inspection's asset, kept like an asset
    /// record's documents under the owner's kind ("WorkItem", "InspectionsAssets") and ID.
    /// </summary>
    public class AttachedDocumentForm : XtraForm
    {
        /// <summary>
        /// Reads workItem.ID while chaining to the private constructor, so a null work item throws
        /// NullReferenceException before any form setup.
        /// </summary>
        public AttachedDocumentForm(WorkItem workItem, IDatabaseService databaseService)
            : this("WorkItem", workItem.ID, databaseService) { }

        public AttachedDocumentForm(InspectionsAssets inspectionAssets, IDatabaseService databaseService)
            : this("InspectionsAssets", inspectionAssets.ID, databaseService) { }

        private AttachedDocumentForm(string ownerName, int ownerId, IDatabaseService databaseService)
        {
            Text = "Attached Documents";
            ClientSize = new System.Drawing.Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            // Each form gets its own manager and controller; nothing is shared between open forms.
            var manager = new DataTableManager(new AttachmentsDataSet.DocumentsDataTable(), MDDataTableHelper.DefaultCreator.Instance, databaseService);
            var controller = new AttachmentController(new DocumentControlAction(), manager);
            var documentControl = new DocumentControl(controller) { Dock = DockStyle.Fill, Name = "documentControl" };
            Controls.Add(documentControl);
            documentControl.Initialise(MDUtilities.MDPSharedDirPath);
            // The owner's ID is passed both as a number and as text, as an asset record's IDs are.
            controller.SetAssetRecordIDs(ownerName, ownerId, ownerId.ToString());
        }
    }

    /// <summary>
    /// The photos attached to a work item or to an inspection's asset, kept like an asset record's
    /// photos under the owner's kind and ID.
    /// </summary>
    public class AttachedPhotoForm : XtraForm
    {
        public AttachedPhotoForm(WorkItem workItem, IDatabaseService databaseService)
            : this("WorkItem", workItem.ID, databaseService) { }

        public AttachedPhotoForm(InspectionsAssets inspectionAssets, IDatabaseService databaseService)
            : this("InspectionsAssets", inspectionAssets.ID, databaseService) { }

        private AttachedPhotoForm(string ownerName, int ownerId, IDatabaseService databaseService)
        {
            Text = "Attached Photos";
            ClientSize = new System.Drawing.Size(720, 480);
            StartPosition = FormStartPosition.CenterParent;
            var manager = new DataTableManager(new AttachmentsDataSet.PhotosDataTable(), MDDataTableHelper.DefaultCreator.Instance, databaseService);
            var controller = new PhotoController(new PhotoControlAction(), manager);
            var photoControl = new PhotoControl(controller) { Dock = DockStyle.Fill, Name = "photoControl" };
            Controls.Add(photoControl);
            photoControl.Initialise(MDUtilities.MDPSharedDirPath);
            // Same order as the documents form: the control is initialised before the controller
            // is given the owner.
            controller.SetAssetRecordIDs(ownerName, ownerId, ownerId.ToString());
        }
    }
}
