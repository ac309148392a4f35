using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Common.ApplicationCustomization;
using MyData.Util;
using DevExpress.XtraEditors;

namespace MyData.Components.Control
{
    public class MyDataBaseForm : XtraForm
    {
        protected IApplicationResourceDescriptor ApplicationResourceDescriptor;

        public MyDataBaseForm()
        {
            InitializeComponent();

            // The resource lookup runs only at run time, not when the form is opened in the
            // designer.
            if (!(UIHelper.IsDesignTime(this)))
            {
                AppToolKit tk = AppToolKit.GetInstance();
                // With no toolkit instance the descriptor stays null and the form keeps its
                // default icon.
                if (tk != null)
                    ApplicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor;
                if (ApplicationResourceDescriptor != null)
                {
                    Icon = ApplicationResourceDescriptor.SystemIcon;
                }
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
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
        /// Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyDataBaseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Name = "MyDataBaseForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MyDataBaseForm";
            this.ResumeLayout(false);
        }
        #endregion
      }
}
