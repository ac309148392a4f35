namespace MyData.Components.CustomReport
{
    public partial class CustomReportGenerateDialog
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.customReportGenerateControl1 = new MyData.Components.CustomReport.CustomReportGenerateControl();
            this.SuspendLayout();
            // 
            // customReportGenerateControl1
            // 
            this.customReportGenerateControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.customReportGenerateControl1.Location = new System.Drawing.Point(0, 0);
            this.customReportGenerateControl1.Name = "customReportGenerateControl1";
            this.customReportGenerateControl1.Size = new System.Drawing.Size(272, 450);
            this.customReportGenerateControl1.TabIndex = 0;
            // 
            // CustomReportGenerateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(272, 450);
            this.Controls.Add(this.customReportGenerateControl1);
            this.Name = "CustomReportGenerateDialog";
            this.Text = "Custom Report Generate";
            this.ResumeLayout(false);

        }

        #endregion

        private CustomReportGenerateControl customReportGenerateControl1;

    }
}
