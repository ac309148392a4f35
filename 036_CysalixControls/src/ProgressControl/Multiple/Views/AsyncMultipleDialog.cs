/*
 * Defines the dialog form used to host multi-step progress. It has a 284 by 262 client area and an
 * icon loaded from its resources, and ControlBox is off, which hides the title-bar buttons. Its
 * components container is disposed together with the form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Cysalix.Controls.ProgressControl.Multiple.Models;

namespace Cysalix.Controls.ProgressControl.Multiple.Views
{
    public class AsyncMultipleDialog : Form
    {
        public AsyncMultipleDialog()
        {
            InitializeComponent();
        }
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
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        private  void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(AsyncMultipleDialog));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.ControlBox = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AsyncMultipleDialog";
            this.Text = "AsyncMultipleDialog";
            this.ResumeLayout(false);
        }
    }
}
