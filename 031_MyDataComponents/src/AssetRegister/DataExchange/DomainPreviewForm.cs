/*
 * Preview dialog for imported objects that adds an "Ignore errors" check box to the inherited
 * PreviewImportedObjectForm. OnClosing decides how the dialog may close. A cancel click closes it
 * with Cancel, and valid data closes it with OK. Invalid data either asks for confirmation when
 * the box is checked or blocks closing and focuses an error. The cancelClicked flag, IsValid and
 * domainViewerUserControl1 come from the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;

namespace MyData.Components.AssetRegister.DataExchange
{
    public class DomainPreviewForm : PreviewImportedObjectForm
    {
        private IContainer components;
        private CheckEdit ignoreErrorCheckBox;

        public DomainPreviewForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on every close attempt: setting e.Cancel keeps the form open, otherwise the
        /// DialogResult set here reaches the caller.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e)
        {
            if (cancelClicked)
            {
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (IsValid)
            {
                DialogResult = DialogResult.OK;
                return;
            }

            if (ignoreErrorCheckBox.Checked)
            {
                var message = "There are errors to be fixed." + Environment.NewLine + 
                              "Importing data with errors may cause issues when producing reports." + Environment.NewLine+ Environment.NewLine +
                              "Are you sure you want to continue without fixing them?";
                // Button2 makes No the default, so pressing Enter does not accept data with
                // errors.
                var result = XtraMessageBox.Show(this, message,
                                                 "Warning",
                                                 MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                if (result == DialogResult.Yes)
                {
                    DialogResult = DialogResult.OK;
                    return;
                }

                // Answering No keeps the dialog open and moves focus to an error.
                e.Cancel = true;
                domainViewerUserControl1.FocusError();
                return;
            }

            // With errors and the box unchecked, closing is always refused.
            e.Cancel = true;
            domainViewerUserControl1.FocusError();

            XtraMessageBox.Show(this, String.Format("Correct all the errors before proceeding."),
                                "There are errors",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            ignoreErrorCheckBox = new CheckEdit();
            ((ISupportInitialize)(ignoreErrorCheckBox.Properties)).BeginInit();
            SuspendLayout();
            // 
            // ignoreErrorCheckBox
            // 
            ignoreErrorCheckBox.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            ignoreErrorCheckBox.Location = new System.Drawing.Point(14, 424);
            ignoreErrorCheckBox.Name = "ignoreErrorCheckBox";
            ignoreErrorCheckBox.Properties.Caption = "Ignore errors";
            ignoreErrorCheckBox.Properties.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            ignoreErrorCheckBox.Size = new System.Drawing.Size(146, 19);
            ignoreErrorCheckBox.TabIndex = 1;
            // 
            // DomainPreviewForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(537, 461);
            Controls.Add(ignoreErrorCheckBox);
            Name = "DomainPreviewForm";
            Text = "DomainPreviewForm";
            Controls.SetChildIndex(ignoreErrorCheckBox, 0);
            ((ISupportInitialize)(ignoreErrorCheckBox.Properties)).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
