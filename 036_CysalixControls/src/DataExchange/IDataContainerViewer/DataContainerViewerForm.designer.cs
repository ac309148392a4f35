using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.IDataContainerViewer
{
    partial class DataContainerViewerForm : XtraForm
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
            this.iDataContainerViewerUserControl1 = new DataContainerViewerUserControl();
            this.SuspendLayout();
            // 
            // iDataContainerViewerUserControl1
            // 
            this.iDataContainerViewerUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iDataContainerViewerUserControl1.Location = new System.Drawing.Point(0, 0);
            this.iDataContainerViewerUserControl1.Name = "iDataContainerViewerUserControl1";
            this.iDataContainerViewerUserControl1.Size = new System.Drawing.Size(789, 537);
            this.iDataContainerViewerUserControl1.TabIndex = 0;
            // 
            // DataContainerViewerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 537);
            this.Controls.Add(this.iDataContainerViewerUserControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataContainerViewerForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Data";
            this.ResumeLayout(false);

        }

        #endregion

        private DataContainerViewerUserControl iDataContainerViewerUserControl1;
    }
}
