using MyData.MyWork.Modules.PreventativeMaintenance.Views.AssignNewPMItem;

namespace MyData.MyWork.Modules.PreventativeMaintenance.Views
{
    partial class SelectNewPreventativeMaintenanceItemForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.selectNewPreventativeMaintenanceItemUserControl = new SelectNewPreventativeMaintenanceItemUserControl();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // selectNewPreventativeMaintenanceItemUserControl
            // 
            this.selectNewPreventativeMaintenanceItemUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectNewPreventativeMaintenanceItemUserControl.Location = new System.Drawing.Point(0, 0);
            this.selectNewPreventativeMaintenanceItemUserControl.Name = "selectNewPreventativeMaintenanceItemUserControl";
            this.selectNewPreventativeMaintenanceItemUserControl.Size = new System.Drawing.Size(820, 550);
            this.selectNewPreventativeMaintenanceItemUserControl.TabIndex = 0;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.Location = new System.Drawing.Point(719, 515);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(89, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // SelectNewPreventativeMaintenanceItemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 550);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.selectNewPreventativeMaintenanceItemUserControl);
            this.Name = "SelectNewPreventativeMaintenanceItemForm";
            this.Text = "Assign New Preventative Maintenance Item Form";
            this.ResumeLayout(false);
        }

        private SelectNewPreventativeMaintenanceItemUserControl selectNewPreventativeMaintenanceItemUserControl;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
    }
}
