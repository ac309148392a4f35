/*
 * Contract for an attachment control backed by a grid. It exposes the grid and its view, refreshes
 * the list, and opens, adds, edits and deletes attachments singly or in bulk.
 */
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// uint-backed codes for drag-and-drop checks, where zero is the valid case.
    /// </summary>
    internal enum DragDropErrorType : uint
    {
        DDET_VALID = 0,
        DDET_DIRECTORY_PRESENT = 1,
        DDET_FILE_FILTER_MISMATCH = 2,
        DDET_FILENAME_TOO_LONG = 3,
        DDET_CROSSED_LINKED_RECORD = 4
    }

    public interface IAttachmentControl: IWin32Window
    {
        ColumnView MainView { get; }
        GridControl GridControl { get; }

        void RefreshList();

        bool AttachmentOpen(bool useOpenWith);

        int AttachmentAdd();

        bool AttachmentEdit();

        bool AttachmentDelete();

        bool AttachmentAddBulk(string[] pathFilenamesDragDrop);

        bool AttachmentEditBulk();
    }
}
