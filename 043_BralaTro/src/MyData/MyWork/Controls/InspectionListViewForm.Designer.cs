namespace MyData.MyWork.Controls
{
    partial class InspectionListViewForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.inspectionListViewUserControl = new InspectionListViewUserControl();
            this.SuspendLayout();
            // 
            // inspectionListViewUserControl
            // 
            this.inspectionListViewUserControl.AddNewButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.AssetModeEnabled = false;
            this.inspectionListViewUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inspectionListViewUserControl.EditButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.FilterControlPanelVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.Location = new System.Drawing.Point(0, 0);
            this.inspectionListViewUserControl.MainViewGroupPanelVisible = true;
            this.inspectionListViewUserControl.Name = "inspectionListViewUserControl";
            this.inspectionListViewUserControl.RemoveButtonVisible = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.inspectionListViewUserControl.Size = new System.Drawing.Size(642, 528);
            this.inspectionListViewUserControl.TabIndex = 0;
            this.inspectionListViewUserControl.TopPanelControlVisible = false;
            // 
            // InspectionListViewForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 528);
            this.Controls.Add(this.inspectionListViewUserControl);
            this.Name = "InspectionListViewForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inspection List View";
            this.ResumeLayout(false);
        }

        private InspectionListViewUserControl inspectionListViewUserControl;
    }
}
