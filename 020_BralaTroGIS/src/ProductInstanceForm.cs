#region

using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using MyData.Util;
using DevExpress.Xpo;

#endregion

namespace MyData.GIS
{
    /// <summary>
    /// This class provides the base Form/View for the child ProductInstance
    /// The purpose is for the sub-class forms to inherit this
    /// </summary>
    public class ProductInstanceForm : XtraForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Declared virtual so product-specific forms can override the event's add and remove
        /// accessors.
        /// </summary>
        public virtual event EventHandler NotifyClose;

        public ProductInstanceForm()
        {
            // The designer call must run first so the fixed dialog settings are in place before
            // any subclass configures the view.
            InitializeComponent();
        }

        /// <summary>
        /// This method is used by each of the GIS controllers to configure the views for each of the products
        /// </summary>
        public virtual void InitializeProductInstanceView(NestedUnitOfWork uow, string instance,
                                                          Dictionary<string, string> bralaTroAssetCategories, IAssetRegisterGisFacade assetRegisterGisFacade)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, never from the
            // finalizer path.
            if (disposing)
            {
                // The designer adds no components here, so this field can stay null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, so the form's own handles are freed even when disposing is false.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // ProductInstanceForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 210);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProductInstanceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Product Instance Configuration";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
