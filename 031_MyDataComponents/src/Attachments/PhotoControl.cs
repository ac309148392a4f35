/*
 * Shows a record's photo rows in a grid beside a preview pane that is rebuilt as a thumbnail
 * whenever the focused row or the bound list changes. Initialise hooks those events once and needs
 * a controller, whose paths and ids turn a row's file name into a file path. A double-click opens
 * the photo viewer on the shared BindingSource positioned at the focused row, file drops are
 * handed to AttachmentAddBulk after the drop returns, and the menu item passes a thumbnail of the
 * focused photo to a PhotoController as the key photo. The preview image is owned by this control,
 * so it is disposed each time it is replaced and again on Dispose.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// The photos tab of a record: its photos listed (time, file, category, sub-category,
    /// description) beside a preview of the one focused; a double-click opens the photo viewer
    /// on the list, photos dropped on the list are added together, and the focused photo can be
    /// made the record's key photo.
    /// </summary>
    public class PhotoControl : AttachmentControl
    {
        /// <summary>
        /// The bounds for every thumbnail made here, for the preview and for the key photo alike.
        /// </summary>
        private const int PreviewWidth = 480;
        private const int PreviewHeight = 480;

        private DevExpress.XtraGrid.GridControl gridControl1;
        private GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn timestampColumn;
        private DevExpress.XtraGrid.Columns.GridColumn filenameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn subCategoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
        private PictureBox picPreview;
        private PhotoPreviewUnavailable photoPreviewUnavailable;

        /// <summary>
        /// Chains with a null controller; FocusedPhotoPath then returns null, so the preview shows
        /// the unavailable notice.
        /// </summary>
        public PhotoControl() : this(null)
        {
        }

        public PhotoControl(AttachmentController controller) : base(controller)
        {
            InitializeComponent();
            recordPopupMenu.Items.Add(new ToolStripSeparator());
            // Added after the base menu items, behind a separator.
            recordPopupMenu.Items.Add("Set as Key Photo", null, (sender, e) => SetKeyPhoto());
        }

        public override ColumnView MainView
        {
            get { return gridView1; }
        }

        public override void Initialise(string MDSharedDirPath)
        {
            // The guard keeps repeated calls from attaching the handlers twice, which would
            // rebuild the preview more than once per event.
            if (IsInitialised)
            {
                return;
            }
            base.Initialise(MDSharedDirPath);
            gridView1.FocusedRowChanged += (sender, e) => ShowPreview();
            Controller.DataManager.BindingSource.ListChanged += (sender, e) => ShowPreview();
            isInitialised = true;
            // Runs once so the pane reflects the current row before any event fires.
            ShowPreview();
        }

        /// <summary>
        /// The file of the photo focused in the list, or null when none is.
        /// </summary>
        public string FocusedPhotoPath
        {
            get
            {
                if (Controller == null)
                {
                    return null;
                }
                // GetRow gives no DataRowView when the focused handle is not a data row, and the
                // as cast turns that into null.
                var rowView = gridView1.GetRow(gridView1.FocusedRowHandle) as DataRowView;
                string filename = rowView == null ? null : AttachmentUtilities.GetAttachmentFilename(rowView);
                if (string.IsNullOrEmpty(filename))
                {
                    return null;
                }
                return AttachmentUtilities.GetPathAttachmentFile(Controller.PathAttachments, Controller.ParentName, Controller.AssetID, filename);
            }
        }

        /// <summary>
        /// Previews the focused photo; the unavailable notice when there is none, its file is
        /// missing or is not a picture.
        /// </summary>
        public void ShowPreview()
        {
            // The old image is taken out of the picture box before being disposed, so the box
            // never holds a disposed image.
            Image previous = picPreview.Image;
            picPreview.Image = null;
            if (previous != null)
            {
                previous.Dispose();
            }
            string path = FocusedPhotoPath;
            if (path != null && File.Exists(path))
            {
                // A file that exists but cannot be read as a picture falls back to the unavailable
                // notice.
                try
                {
                    picPreview.Image = AttachmentUtilities.GetImageThumbnail(path, PreviewWidth, PreviewHeight);
                }
                catch (Exception)
                {
                    picPreview.Image = null;
                }
            }
            // Exactly one of the two is visible.
            photoPreviewUnavailable.Visible = picPreview.Image == null;
            picPreview.Visible = picPreview.Image != null;
            // Re-centred on every refresh, since the pane may have been resized.
            photoPreviewUnavailable.SetCenteredLocation(splitContainerControl1.Panel2.ClientSize);
        }

        /// <summary>
        /// Hands the focused photo to the controller as the record's key photo.
        /// </summary>
        public bool SetKeyPhoto()
        {
            var photoController = Controller as PhotoController;
            string path = FocusedPhotoPath;
            // False when the controller is not a PhotoController, no photo is focused, or its file
            // is missing.
            if (photoController == null || path == null || !File.Exists(path))
            {
                return false;
            }
            photoController.SetKeyPhoto(AttachmentUtilities.GetImageThumbnail(path, PreviewWidth, PreviewHeight));
            return true;
        }

        /// <summary>
        /// A double-click opens the viewer on the record's photos, at the one clicked.
        /// </summary>
        protected override void OpenAttachment()
        {
            // Read access is checked before the viewer opens; a denied user is told and nothing
            // opens.
            if (Controller.IsAccessDeniedRead)
            {
                Controller.DisplayAccessDenied(this, MyData.Components.Security.AccessRight.Read);
                return;
            }
            BindingSource photos = Controller.DataManager.BindingSource;
            object row = gridView1.GetRow(gridView1.FocusedRowHandle);
            // The grid's row handle is mapped to the row's index in the binding source, since the
            // grid's order may differ from the list's; -1 means the row is not in the list.
            int position = row == null ? -1 : photos.IndexOf(row);
            if (position < 0)
            {
                return;
            }
            // The viewer receives the same binding source, so its position decides which photo it
            // shows first.
            photos.Position = position;
            using (var viewer = new PhotoViewer(photos, Controller.PathAttachments, Controller.ParentName, Controller.AssetID))
            {
                viewer.IAttachmentFileFilter = Controller.AttachmentControlAction;
                viewer.ShowDialog(this);
            }
            // Refreshed afterwards, since the focused row or its file may have changed in the
            // viewer.
            ShowPreview();
        }

        protected override bool InData(BaseHitInfo hitInfo)
        {
            var gridHitInfo = hitInfo as GridHitInfo;
            return gridHitInfo != null && gridHitInfo.InRow;
        }

        protected override int GetRowHandle(BaseHitInfo hitInfo)
        {
            // int.MinValue serves as the no-row marker when the hit is outside a data row.
            return InData(hitInfo) ? ((GridHitInfo)hitInfo).RowHandle : int.MinValue;
        }

        private void gridControl1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted, and only as a copy.
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>
        /// The photos dropped are added together, after the drop has ended.
        /// </summary>
        private void gridControl1_DragDrop(object sender, DragEventArgs e)
        {
            var paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths != null && paths.Length > 0)
            {
                // BeginInvoke lets the drop handler return before the add dialog opens, so the
                // drag source is not held for the length of the dialog.
                BeginInvoke(new Func<string[], bool>(AttachmentAddBulk), new object[] { paths });
            }
        }

        /// <summary>
        /// Builds the split pane with the grid on the left and the preview and notice on the right,
        /// the grid read-only with multi-select on and accepting drops. The timestamp column is
        /// created first but placed last, with visible indexes 0 to 3 going to file, category,
        /// sub-category and description; its "F" format shows the full date and time. The preview
        /// uses Zoom so the whole picture fits and keeps its aspect ratio.
        /// </summary>
        private void InitializeComponent()
        {
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new GridView();
            timestampColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            filenameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            subCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            picPreview = new PictureBox();
            photoPreviewUnavailable = new PhotoPreviewUnavailable();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
            SuspendLayout();

            splitContainerControl1.Panel1.Controls.Add(gridControl1);
            splitContainerControl1.Panel2.Controls.Add(picPreview);
            splitContainerControl1.Panel2.Controls.Add(photoPreviewUnavailable);
            splitContainerControl1.SplitterPosition = 600;

            gridControl1.AllowDrop = true;
            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
            gridControl1.DragEnter += gridControl1_DragEnter;
            gridControl1.DragDrop += gridControl1_DragDrop;

            gridView1.Columns.AddRange(new[] { timestampColumn, filenameColumn, categoryColumn, subCategoryColumn, descriptionColumn });
            gridView1.GridControl = gridControl1;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.ShowIndicator = false;

            setColumn(timestampColumn, "timestampColumn", "Timestamp", "_Timestamp", 4);
            timestampColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            timestampColumn.DisplayFormat.FormatString = "F";
            setColumn(filenameColumn, "filenameColumn", "File Name", "filename", 0);
            setColumn(categoryColumn, "categoryColumn", "Category", "category", 1);
            setColumn(subCategoryColumn, "subCategoryColumn", "Sub Category", "sub_category", 2);
            setColumn(descriptionColumn, "descriptionColumn", "Description", "description", 3);

            picPreview.Name = "picPreview";
            picPreview.Dock = DockStyle.Fill;
            picPreview.SizeMode = PictureBoxSizeMode.Zoom;
            picPreview.Visible = false;
            photoPreviewUnavailable.Name = "photoPreviewUnavailable";
            photoPreviewUnavailable.Size = new Size(200, 60);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "PhotoControl";
            ((System.ComponentModel.ISupportInitialize)splitContainerControl1).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Every column is made visible at its given index; the index, not the order of creation,
        /// decides where it appears.
        /// </summary>
        private static void setColumn(DevExpress.XtraGrid.Columns.GridColumn column, string name, string caption, string fieldName, int visibleIndex)
        {
            column.Name = name;
            column.Caption = caption;
            column.FieldName = fieldName;
            column.Visible = true;
            column.VisibleIndex = visibleIndex;
        }

        /// <summary>
        /// The last preview thumbnail is disposed with the control, since ShowPreview only disposes
        /// the image it is replacing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && picPreview != null && picPreview.Image != null)
            {
                picPreview.Image.Dispose();
                picPreview.Image = null;
            }
            base.Dispose(disposing);
        }
    }
}
