namespace MyData.MyWork.Controls
{
    partial class InspectionDetailForm
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.inspectionDetailUserControl = new InspectionDetailUserControl();
            this.SuspendLayout();
            // 
            // inspectionDetailUserControl
            // 
            this.inspectionDetailUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.inspectionDetailUserControl.Location = new System.Drawing.Point(0, 0);
            this.inspectionDetailUserControl.Name = "inspectionDetailUserControl";
            this.inspectionDetailUserControl.Size = new System.Drawing.Size(572, 573);
            this.inspectionDetailUserControl.TabIndex = 0;
            // 
            // InspectionDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(874, 579);
            this.Controls.Add(this.inspectionDetailUserControl);
            this.Name = "InspectionDetailForm";
            this.Text = "Inspection";
            this.ResumeLayout(false);
        }

        private InspectionDetailUserControl inspectionDetailUserControl;
    }
}
