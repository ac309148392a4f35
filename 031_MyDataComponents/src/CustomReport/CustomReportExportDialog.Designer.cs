namespace MyData.Components.CustomReport
{
    public partial class CustomReportExportDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            this.customReportExportControl1 = new MyData.Components.CustomReport.CustomReportExportControl();
            this.SuspendLayout();
            // 
            // customReportExportControl1
            // 
            this.customReportExportControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customReportExportControl1.Location = new System.Drawing.Point(0, 0);
            this.customReportExportControl1.Name = "customReportExportControl1";
            this.customReportExportControl1.Size = new System.Drawing.Size(303, 533);
            this.customReportExportControl1.TabIndex = 0;
            // 
            // CustomReportExportDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(303, 533);
            this.Controls.Add(this.customReportExportControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.Name = "CustomReportExportDialog";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Custom Report Export";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomReportExportDialog_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private CustomReportExportControl customReportExportControl1;
    }
}
