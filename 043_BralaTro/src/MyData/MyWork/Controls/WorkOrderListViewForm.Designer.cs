using System.ComponentModel;

namespace MyData.MyWork.Controls
{
    partial class WorkOrderListViewForm
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.workOrderListViewUserControl1 = new MyData.MyWork.Controls.WorkOrderListViewUserControl();
            this.SuspendLayout();
            // 
            // workOrderListViewUserControl1
            // 
            this.workOrderListViewUserControl1.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl1.AssetModeEnabled = false;
            this.workOrderListViewUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workOrderListViewUserControl1.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl1.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl1.ListViewType = MyData.MyWork.Controls.WorkOrderListViewType.WorkOrder;
            this.workOrderListViewUserControl1.Location = new System.Drawing.Point(0, 0);
            this.workOrderListViewUserControl1.MainViewGroupPanelVisible = true;
            this.workOrderListViewUserControl1.Name = "workOrderListViewUserControl1";
            this.workOrderListViewUserControl1.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.workOrderListViewUserControl1.Size = new System.Drawing.Size(614, 531);
            this.workOrderListViewUserControl1.TabIndex = 0;
            this.workOrderListViewUserControl1.TopPanelControlVisible = false;
            // 
            // WorkOrderListViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(614, 531);
            this.Controls.Add(this.workOrderListViewUserControl1);
            this.Name = "WorkOrderListViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Work Ticket List View";
            this.ResumeLayout(false);

        }

        #endregion

        private MyData.MyWork.Controls.WorkOrderListViewUserControl workOrderListViewUserControl1;
    }
}
