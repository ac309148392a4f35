namespace MyData.GIS.Exponare
{
    partial class ExponareUserControl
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.WebBrowser = new Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser();
            this.SuspendLayout();
            // 
            // WebBrowser
            // 
            this.WebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WebBrowser.Location = new System.Drawing.Point(0, 0);
            this.WebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.WebBrowser.Name = "WebBrowser";
            this.WebBrowser.Size = new System.Drawing.Size(652, 461);
            this.WebBrowser.TabIndex = 0;
            this.WebBrowser.StartNewWindow += new System.EventHandler<Cysalix.Controls.ExtendedWebBrowser.BrowserExtendedNavigatingEventArgs>(this.extendedWebBrowser1_StartNewWindow);
            // 
            // ExponareUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WebBrowser);
            this.Name = "ExponareUserControl";
            this.Size = new System.Drawing.Size(652, 461);
            this.ResumeLayout(false);
        }

        #endregion

        public Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser WebBrowser;
    }
}
