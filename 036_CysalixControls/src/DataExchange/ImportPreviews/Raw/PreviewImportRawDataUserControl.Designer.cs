#pragma warning disable 1591

namespace Cysalix.Controls.DataExchange.ImportPreviews.Raw
{
    partial class PreviewImportRawDataUserControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.iDataContainerViewerUserControl = new Cysalix.Controls.DataExchange.IDataContainerViewer.DataContainerViewerUserControl();
            this.SuspendLayout();
            // 
            // iDataContainerViewerUserControl
            // 
            this.iDataContainerViewerUserControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iDataContainerViewerUserControl.Location = new System.Drawing.Point(0, 0);
            this.iDataContainerViewerUserControl.Name = "iDataContainerViewerUserControl";
            this.iDataContainerViewerUserControl.Size = new System.Drawing.Size(784, 516);
            this.iDataContainerViewerUserControl.TabIndex = 4;
            // 
            // PreviewImportRawDataUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iDataContainerViewerUserControl);
            this.Name = "PreviewImportRawDataUserControl";
            this.Size = new System.Drawing.Size(784, 516);
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.DataExchange.IDataContainerViewer.DataContainerViewerUserControl iDataContainerViewerUserControl;
    }
}
#pragma warning restore 1591
