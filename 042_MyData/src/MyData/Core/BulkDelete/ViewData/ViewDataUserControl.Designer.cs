namespace MyData.Core.BulkDelete.ViewData
{
    partial class ViewDataUserControl
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            this.iTableViewerUserControl1 = new Cysalix.Controls.DataExchange.ITableViewer.ITableViewerUserControl();
            this.errorManager = new Cysalix.Controls.Validation.ErrorManager.ErrorManager(this.components);
            this.SuspendLayout();
            // 
            // iTableViewerUserControl1
            // 
            this.iTableViewerUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.iTableViewerUserControl1.Location = new System.Drawing.Point(0, 0);
            this.iTableViewerUserControl1.Name = "iTableViewerUserControl1";
            this.iTableViewerUserControl1.Size = new System.Drawing.Size(575, 381);
            this.iTableViewerUserControl1.TabIndex = 0;
            // 
            // errorManager
            // 
            this.errorManager.ParentContainer = this;
            // 
            // ViewDataUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.iTableViewerUserControl1);
            this.Name = "ViewDataUserControl";
            this.Size = new System.Drawing.Size(575, 381);
            this.ResumeLayout(false);
        }

        private Cysalix.Controls.DataExchange.ITableViewer.ITableViewerUserControl iTableViewerUserControl1;
        private Cysalix.Controls.Validation.ErrorManager.ErrorManager errorManager;
    }
}
