using DevExpress.Utils;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;

namespace MyData.Controls
{
    public class ProgressForm : XtraForm
    {
        #region progress
        private DevExpress.XtraEditors.ProgressBarControl progressBar;
        #endregion


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ProgressForm()
        {
            InitializeComponent();
        }

        public int Progress
        {
            get { return progressBar.Position; }
            set {progressBar.Position = value; }
        }

        public string Status
        {
            get { return Text; }
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    // Replace text to avoid normalizing "&" into underlining format -
                    // Can't disable this behaviour without explicitly handling it as method calls.
                    Text = value.Replace("&", "&&");
                }
            }
        }

        #region xtra code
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
            this.progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar.Location = new System.Drawing.Point(0, 0);
            this.progressBar.Name = "progressBar";
            this.progressBar.Properties.EndColor = System.Drawing.Color.Lime;
            this.progressBar.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.progressBar.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.progressBar.Properties.Step = 1;
            this.progressBar.Size = new System.Drawing.Size(272, 27);
            this.progressBar.TabIndex = 1;
            // 
            // ProgressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(272, 27);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading...";
            ((System.ComponentModel.ISupportInitialize)(this.progressBar.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
