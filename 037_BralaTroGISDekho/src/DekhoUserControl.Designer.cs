namespace MyData.GIS.Dekho
{
    partial class DekhoUserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.WebBrowser extendedWebBrowser;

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
            extendedWebBrowser = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // extendedWebBrowser
            // 
            this.extendedWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.extendedWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.extendedWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.extendedWebBrowser.Name = "extendedWebBrowser";
            this.extendedWebBrowser.Size = new System.Drawing.Size(422, 328);
            this.extendedWebBrowser.TabIndex = 0;
            // 
            // DekhoUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.extendedWebBrowser);
            this.Name = "DekhoUserControl";
            this.Size = new System.Drawing.Size(422, 328);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
