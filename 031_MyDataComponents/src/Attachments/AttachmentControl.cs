using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.FilterPanel;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;

namespace MyData.Components.Attachments
{
    /// <summary>
    /// The attachments tab of a record: a grid of its attachments (the subclass's view) over a
    /// filter panel, opened by a double-click, with a menu to open, add, edit and delete them,
    /// one at a time or in bulk, through the controller.
    /// </summary>
    public class AttachmentControl : XtraUserControl, IAttachmentControl
    {
        protected SplitContainerControl splitContainerControl1;
        protected GridControlFilterPanel gridControlFilterPanel1;
        protected AttachmentPopupMenu recordPopupMenu;
        protected bool isInitialised;
        private AttachmentController controller;

        public AttachmentControl() : this(null)
        {
        }

        public AttachmentControl(AttachmentController controller)
        {
            this.controller = controller;
            splitContainerControl1 = new SplitContainerControl { Name = "splitContainerControl1", Dock = DockStyle.Fill };
            gridControlFilterPanel1 = new GridControlFilterPanel { Name = "gridControlFilterPanel1", Dock = DockStyle.Top };
            recordPopupMenu = new AttachmentPopupMenu();
            recordPopupMenu.Items.Add("Open", null, (s, e) => AttachmentOpen(false));
            recordPopupMenu.Items.Add("Open With...", null, (s, e) => AttachmentOpen(true));
            recordPopupMenu.Items.Add(new ToolStripSeparator());
            recordPopupMenu.Items.Add("Add...", null, (s, e) => AttachmentAdd());
            recordPopupMenu.Items.Add("Add Several...", null, (s, e) => addSeveral());
            recordPopupMenu.Items.Add("Edit...", null, (s, e) => editSelected());
            recordPopupMenu.Items.Add("Delete", null, (s, e) => AttachmentDelete());
            Controls.Add(splitContainerControl1);
            Controls.Add(gridControlFilterPanel1);
        }

        public AttachmentController Controller
        {
            get { return controller; }
        }

        public bool IsInitialised
        {
            get { return isInitialised; }
        }

        /// <summary>
        /// The view of the attachments; each kind of attachment control has its own.
        /// </summary>
        public virtual ColumnView MainView
        {
            get { return null; }
        }

        public GridControl GridControl
        {
            get { return MainView == null ? null : MainView.GridControl; }
        }

        /// <summary>
        /// Binds the control to the controller given and then to its attachments.
        /// </summary>
        public void Initialise(string MDSharedDirPath, AttachmentController attachmentController)
        {
            controller = attachmentController;
            Initialise(MDSharedDirPath);
        }

        /// <summary>
        /// The grid shows the controller's attachments (in the binding source's order, which the
        /// subclasses' unbound columns rely on).
        /// </summary>
        public virtual void Initialise(string MDSharedDirPath)
        {
            controller.Initialise(this, MDSharedDirPath);
            GridControl.DataMember = null;
            GridControl.DataSource = controller.DataManager.BindingSource;
            gridControlFilterPanel1.GridControl = GridControl;
            MainView.DoubleClick += mainView_DoubleClick;
            MainView.MouseDown += mainView_MouseDown;
        }

        /// <summary>
        /// Whether a point of the view (as its hit information) is on an attachment.
        /// </summary>
        protected virtual bool InData(BaseHitInfo hitInfo)
        {
            return false;
        }

        /// <summary>
        /// Whether the menu applies at that point.
        /// </summary>
        protected virtual bool InActionArea(BaseHitInfo hitInfo)
        {
            return InData(hitInfo);
        }

        protected virtual int GetRowHandle(BaseHitInfo hitInfo)
        {
            return int.MinValue;
        }

        private BaseHitInfo hitInfoAt(System.Drawing.Point point)
        {
            var gridView = MainView as GridView;
            return gridView == null ? null : gridView.CalcHitInfo(point);
        }

        private void mainView_DoubleClick(object sender, EventArgs e)
        {
            BaseHitInfo hitInfo = hitInfoAt(GridControl.PointToClient(MousePosition));
            if (hitInfo != null && InData(hitInfo))
            {
                OpenAttachment();
            }
        }

        /// <summary>
        /// What a double-click on an attachment does: opens it.
        /// </summary>
        protected virtual void OpenAttachment()
        {
            AttachmentOpen(false);
        }

        private void mainView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            BaseHitInfo hitInfo = hitInfoAt(e.Location);
            bool onAttachment = hitInfo != null && InActionArea(hitInfo);
            if (onAttachment)
            {
                MainView.FocusedRowHandle = GetRowHandle(hitInfo);
            }
            foreach (ToolStripItem item in recordPopupMenu.Items)
            {
                item.Enabled = onAttachment || item.Text.StartsWith("Add");
            }
            recordPopupMenu.Show(GridControl, e.Location);
        }

        private void addSeveral()
        {
            using (var dialog = new OpenFileDialog { Multiselect = true })
            {
                AttachmentUtilities.ConfigureFileFilter(dialog, controller.AttachmentControlAction);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    AttachmentAddBulk(dialog.FileNames);
                }
            }
        }

        private void editSelected()
        {
            if (MainView.SelectedRowsCount > 1)
            {
                AttachmentEditBulk();
            }
            else
            {
                AttachmentEdit();
            }
        }

        public void RefreshList()
        {
            controller.RefreshList();
        }

        public bool AttachmentOpen(bool useOpenWith)
        {
            return controller.AttachmentOpen(this, useOpenWith);
        }

        public int AttachmentAdd()
        {
            return controller.AttachmentAdd(this);
        }

        public bool AttachmentEdit()
        {
            return controller.AttachmentEdit(this);
        }

        public bool AttachmentDelete()
        {
            return controller.AttachmentDelete(this);
        }

        public bool AttachmentAddBulk(string[] pathFilenamesDragDrop)
        {
            return controller.AttachmentAddBulk(this, pathFilenamesDragDrop);
        }

        public bool AttachmentEditBulk()
        {
            return controller.AttachmentEditBulk(this);
        }

        /// <summary>
        /// The record menu, which the designer code initialises like its other components.
        /// </summary>
        protected class AttachmentPopupMenu : ContextMenuStrip, ISupportInitialize
        {
            public void BeginInit()
            {
            }

            public void EndInit()
            {
            }
        }
    }
}
