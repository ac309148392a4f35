/*
 * Shows document attachment rows from the controller's binding source in a grid. It fills the
 * unbound file name and file type cells on demand from the files on disk, pairing each with an
 * icon. It maps grid hit tests to row handles for the base class, and it passes a dropped file's
 * path to the controller's AttachmentAdd. Initialise must run before the grid can show those
 * unbound values, because it attaches the shared small icon list and hooks the cell data event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using System.IO;
using DevExpress.XtraEditors.Controls;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// Implement DocumentControl.
    /// </summary>
	public class DocumentControl : AttachmentControl
	{
        /// <summary>
        /// Has the same signature as Controller.AttachmentAdd, so that method can be queued through
        /// BeginInvoke with an owner window and a file path.
        /// </summary>
        private delegate int DelegateAddAttachment(IWin32Window owner, string path);
		private DelegateAddAttachment delegateAddAttachment;

        private System.ComponentModel.IContainer components;

		private DevExpress.XtraGrid.Columns.GridColumn timestampColumn;
		private DevExpress.XtraGrid.Columns.GridColumn filenameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn categoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn descriptionColumn;
		private DevExpress.XtraGrid.Columns.GridColumn fileTypeColumn;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox filenameImageComboBoxRI;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit timestampDateEdit;
        private DevExpress.XtraGrid.Columns.GridColumn subCategoryColumn;

		/// <summary>
		/// Constructor
		/// </summary>
		public DocumentControl() : this(null)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="controller"></param>
		public DocumentControl(AttachmentController controller) : base(controller)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Initialise this document.
		/// </summary>
		/// <param name="MDSharedDirPath"></param>
		public override void Initialise(string MDSharedDirPath)
		{
			// Returns early on a repeat call, so the CustomUnboundColumnData handler is never
			// attached twice and run twice for each cell.
			if(this.IsInitialised)
			{
				return;
			}
			
			base.Initialise(MDSharedDirPath);
		    // The image combo items refer to pictures in this shared list by index, so the indexes
		    // used below must come from the same list.
		    filenameImageComboBoxRI.SmallImages=AttachmentIconManager.Instance.smallIcons;

            // Until this handler is attached, the fileType and filenameImage cells have no values.
            MainView.CustomUnboundColumnData += new DevExpress.XtraGrid.Views.Base.CustomColumnDataEventHandler(gridView1_CustomUnboundColumnData);
			base.isInitialised=true;
		}

        /// <summary>
        /// Get the main view in this control.
        /// </summary>
        public override DevExpress.XtraGrid.Views.Base.ColumnView MainView
        {
            get { return (gridView1); }
        }

        #region Private methods

        private void gridView1_CustomUnboundColumnData(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDataEventArgs e)
        {
            // Runs once for each requested cell. e.ListSourceRowIndex indexes the binding source,
            // not a grid row handle, so sorting the grid does not change which row is read.
            if (e.Column.FieldName == this.fileTypeColumn.FieldName && e.IsGetData)
            {
                DataRowView rowView = (DataRowView)Controller.DataManager.BindingSource[e.ListSourceRowIndex];
                string file_name =AttachmentUtilities.GetAttachmentFilename(rowView);

                string fullPathAttachmentFile = AttachmentUtilities.GetPathAttachmentFile(
                Controller.PathAttachments, Controller.ParentName, Controller.AssetID, file_name);

                // If the file is not on disk, e.Value is not set and the cell stays empty.
                if (!File.Exists(fullPathAttachmentFile))
                {
                    return;
                }

               string type= AttachmentIconManager.Instance.GetFileTypeName(fullPathAttachmentFile);
               // The icon is looked up by extension in lower case, so "report.PDF" uses the key
               // ".pdf". IndexOfKey gives -1 when there is no such key.
               int index_icon=AttachmentIconManager.Instance.smallIcons.Images.IndexOfKey(Path.GetExtension(file_name).ToLower());
               // An item is added only when the index is at or past the current item count. For
               // example, with 2 items and index 3 an item is added, but with index -1 nothing is
               // added.
               if (filenameImageComboBoxRI.Items.Count<= index_icon)
               {
                   filenameImageComboBoxRI.Items.Add(new ImageComboBoxItem(type, index_icon));
               }
               e.Value = type;

            }
            if (e.Column.FieldName == this.filenameColumn.FieldName && e.IsGetData)
            {
                DataRowView rowView = (DataRowView)Controller.DataManager.BindingSource[e.ListSourceRowIndex];
                string file_name = AttachmentUtilities.GetAttachmentFilename(rowView);

                string fullPathAttachmentFile = AttachmentUtilities.GetPathAttachmentFile(
                Controller.PathAttachments, Controller.ParentName, Controller.AssetID, file_name);

                if (!File.Exists(fullPathAttachmentFile))
                {
                    return;
                }

                Image icon = AttachmentIconManager.Instance.GetIcon(fullPathAttachmentFile, IconSize.ICON_SIZE_SMALL);
                // Unlike the file type branch, this looks up the icon key by the whole path in
                // lower case, not by the extension.
                int index_icon = AttachmentIconManager.Instance.smallIcons.Images.IndexOfKey(fullPathAttachmentFile.ToLower());
                if (filenameImageComboBoxRI.Items.Count <= index_icon)
                {
                    this.filenameImageComboBoxRI.Items.Add(new ImageComboBoxItem(file_name, index_icon));
                }
                e.Value = file_name;

            }
        }

        /// <summary>
        /// Ensure the Data is hit.
        /// </summary>
        /// <param name="hitInfo"></param>
        /// <returns></returns>
        protected override bool InData(BaseHitInfo hitInfo)
        {
            // Only a grid hit that falls on a row counts as data. Headers, empty space and hits
            // that are not grid hits give false.
            if (hitInfo is GridHitInfo)
            {
                GridHitInfo gridHitInfo = (GridHitInfo)hitInfo;
                if (gridHitInfo.InRow)
                {
                    return (true);
                }
            }
            return (false);
        }
        /// <summary>
        /// Ensure that the action area is hit.
        /// </summary>
        /// <param name="hitInfo"></param>
        /// <returns></returns>
        protected override bool InActionArea(BaseHitInfo hitInfo)
        {
            // In this grid the action area is the same as the row area.
            return(InData(hitInfo));
        }
        /// <summary>
        /// Get the row handle if the  data is hit.
        /// </summary>
        /// <param name="hitInfo"></param>
        /// <returns></returns>
        protected override int GetRowHandle(BaseHitInfo hitInfo)
        {
            if (InData(hitInfo))
            {
                return ((GridHitInfo)hitInfo).RowHandle;
            }
            // int.MinValue tells the caller that no row was hit.
            return (int.MinValue);
        }

        /// <summary>
        /// Drag cursor over form and allow a drop if a file has been dropped on drop target.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Offers a copy only when the dragged data holds file paths. Any other data is refused
            // with None.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                return;
            }
            e.Effect = DragDropEffects.None;
        }
        /// <summary>
        /// Handle file drop.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridControl1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            try
            {
                //Note: Only one file will be dropped. This is a User Control and not a Form.
                Array filePaths = (Array)e.Data.GetData(DataFormats.FileDrop);
                if (filePaths != null)
                {
                    // Only the first path is used, and any other dropped files are ignored.
                    string filePath = filePaths.GetValue(0).ToString();

                    this.delegateAddAttachment = Controller.AttachmentAdd;
                    // BeginInvoke posts the call to the control's message queue. AttachmentAdd
                    // then runs after the drop event has returned, with this control as the owner
                    // window.
                    BeginInvoke(this.delegateAddAttachment, new object[] { this, filePath });
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion

		#region Code added by Windows Forms Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.timestampColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.timestampDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.filenameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.filenameImageComboBoxRI = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.categoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.subCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.descriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.fileTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.recordPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timestampDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timestampDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameImageComboBoxRI)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControl1);
            // 
            // gridControlFilterPanel1
            // 
            this.gridControlFilterPanel1.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.gridControlFilterPanel1.Appearance.Options.UseFont = true;
            // 
            // gridControl1
            // 
            this.gridControl1.AllowDrop = true;
            this.gridControl1.DataMember = "Documents";
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(3, 3);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.filenameImageComboBoxRI,
            this.timestampDateEdit});
            this.gridControl1.Size = new System.Drawing.Size(1003, 581);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragDrop);
            this.gridControl1.DragEnter += new System.Windows.Forms.DragEventHandler(this.gridControl1_DragEnter);
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.timestampColumn,
            this.filenameColumn,
            this.categoryColumn,
            this.subCategoryColumn,
            this.descriptionColumn,
            this.fileTypeColumn});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView1.OptionsView.EnableAppearanceOddRow = true;
            this.gridView1.OptionsView.ShowIndicator = false;
            // 
            // timestampColumn
            // 
            this.timestampColumn.Caption = "Timestamp";
            this.timestampColumn.ColumnEdit = this.timestampDateEdit;
            this.timestampColumn.FieldName = "_Timestamp";
            this.timestampColumn.Name = "timestampColumn";
            this.timestampColumn.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
            this.timestampColumn.Visible = true;
            this.timestampColumn.VisibleIndex = 5;
            // 
            // timestampDateEdit
            // 
            this.timestampDateEdit.AutoHeight = false;
            this.timestampDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timestampDateEdit.DisplayFormat.FormatString = "F";
            this.timestampDateEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timestampDateEdit.EditFormat.FormatString = "F";
            this.timestampDateEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timestampDateEdit.Mask.EditMask = "F";
            this.timestampDateEdit.Name = "timestampDateEdit";
            this.timestampDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // filenameColumn
            // 
            this.filenameColumn.Caption = "File Name";
            this.filenameColumn.ColumnEdit = this.filenameImageComboBoxRI;
            this.filenameColumn.FieldName = "filenameImage";
            this.filenameColumn.Name = "filenameColumn";
            this.filenameColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.filenameColumn.Visible = true;
            this.filenameColumn.VisibleIndex = 0;
            // 
            // filenameImageComboBoxRI
            // 
            this.filenameImageComboBoxRI.AutoHeight = false;
            this.filenameImageComboBoxRI.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.filenameImageComboBoxRI.Name = "filenameImageComboBoxRI";
            // 
            // categoryColumn
            // 
            this.categoryColumn.Caption = "Category";
            this.categoryColumn.FieldName = "category";
            this.categoryColumn.Name = "categoryColumn";
            this.categoryColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.categoryColumn.Visible = true;
            this.categoryColumn.VisibleIndex = 1;
            // 
            // subCategoryColumn
            // 
            this.subCategoryColumn.Caption = "Sub Category";
            this.subCategoryColumn.FieldName = "sub_category";
            this.subCategoryColumn.Name = "subCategoryColumn";
            this.subCategoryColumn.Visible = true;
            this.subCategoryColumn.VisibleIndex = 2;
            // 
            // descriptionColumn
            // 
            this.descriptionColumn.Caption = "Description";
            this.descriptionColumn.FieldName = "description";
            this.descriptionColumn.Name = "descriptionColumn";
            this.descriptionColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.descriptionColumn.Visible = true;
            this.descriptionColumn.VisibleIndex = 3;
            // 
            // fileTypeColumn
            // 
            this.fileTypeColumn.Caption = "File Type";
            this.fileTypeColumn.FieldName = "fileType";
            this.fileTypeColumn.Name = "fileTypeColumn";
            this.fileTypeColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.fileTypeColumn.Visible = true;
            this.fileTypeColumn.VisibleIndex = 4;
            // 
            // DocumentControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DocumentControl";
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.recordPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timestampDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timestampDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.filenameImageComboBoxRI)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The designer container is disposed only on an explicit dispose, and base.Dispose
			// runs in both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}
	}
}
