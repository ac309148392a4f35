namespace MyData.GIS.ArcGISServer
{
    partial class MapControl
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
            this.MapWebBrowser = new Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser();
            this.SuspendLayout();
            // 
            // MapWebBrowser
            // 
            this.MapWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MapWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.MapWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.MapWebBrowser.Name = "MapWebBrowser";
            this.MapWebBrowser.Size = new System.Drawing.Size(755, 477);
            this.MapWebBrowser.TabIndex = 0;
            this.MapWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.MapWebBrowser_DocumentCompleted_1);
            // 
            // MapControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MapWebBrowser);
            this.Name = "MapControl";
            this.Size = new System.Drawing.Size(755, 477);
            this.ResumeLayout(false);

        }

        #endregion

        public Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser MapWebBrowser;

    }
}
