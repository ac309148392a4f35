namespace MyData.GIS.Enlighten
{
    partial class EnlightenMapControl
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.EnlightenWebBrowser = new Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser();
            this.SuspendLayout();
            // 
            // EnlightenWebBrowser
            // 
            this.EnlightenWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EnlightenWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.EnlightenWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.EnlightenWebBrowser.Name = "EnlightenWebBrowser";
            this.EnlightenWebBrowser.Size = new System.Drawing.Size(696, 458);
            this.EnlightenWebBrowser.TabIndex = 0;
            this.EnlightenWebBrowser.StartNewWindow += new System.EventHandler<Cysalix.Controls.ExtendedWebBrowser.BrowserExtendedNavigatingEventArgs>(this.EnlightenWebBrowser_StartNewWindow);
            this.EnlightenWebBrowser.NewWindow += new System.ComponentModel.CancelEventHandler(this.EnlightenWebBrowser_NewWindow);
            // 
            // EnlightenMapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.EnlightenWebBrowser);
            this.Name = "EnlightenMapControl";
            this.Size = new System.Drawing.Size(696, 458);
            this.ResumeLayout(false);
        }

        public Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser EnlightenWebBrowser;
    }
}
