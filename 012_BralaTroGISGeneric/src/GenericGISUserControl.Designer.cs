namespace MyData.GIS.Generic
{
    partial class GenericGISUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.extendedWebBrowser = new Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser();
            this.SuspendLayout();
            // 
            // extendedWebBrowser
            // 
            this.extendedWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.extendedWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.extendedWebBrowser.Name = "extendedWebBrowser";
            this.extendedWebBrowser.ScriptErrorsSuppressed = true;
            this.extendedWebBrowser.Size = new System.Drawing.Size(422, 328);
            this.extendedWebBrowser.TabIndex = 0;
            // 
            // GenericGISUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedWebBrowser);
            this.Name = "GenericGISUserControl";
            this.Size = new System.Drawing.Size(422, 328);
            this.ResumeLayout(false);

        }

        #endregion

        private Cysalix.Controls.ExtendedWebBrowser.ExtendedWebBrowser extendedWebBrowser;

    }
}
