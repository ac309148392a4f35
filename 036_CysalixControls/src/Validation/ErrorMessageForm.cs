using System.ComponentModel;

namespace Cysalix.Controls.Validation {
    using System.Windows.Forms;
    using DevExpress.Utils;
    using Toolkit;

    /// <summary>
    /// A window displaying the list of input controls in error.
    /// </summary>
    internal class ErrorMessageForm : ControlFocusForm {
        #region [ Designer Generated Code ]

        private System.ComponentModel.IContainer components;    // Required designer variable.

        protected ErrorMessageForm() : this(new FocusableControlDescriptorList()) { }

        /// <summary>
        /// Constructor, calls the designer's method and listens for changes of the list.
        /// </summary>
        public ErrorMessageForm(FocusableControlDescriptorList focusableControlDescriptors)
            : base(focusableControlDescriptors) {
            InitializeComponent();
            // The window title shows the live error count. It changes only when the list raises
            // ListChanged, so until then it keeps the designer text.
            focusableControlDescriptors.ListChanged += focusableControlDescriptorList_ListChanged;
        }

        private void focusableControlDescriptorList_ListChanged(object sender,
            ListChangedEventArgs e) {
            // The sender must be an ICollection; any other list type throws InvalidCastException
            // here.
            var collection = (System.Collections.ICollection)sender;
            this.Text = string.Format("There are {0} errors.", collection.Count);
        }

        /// <summary>
        /// A user close is cancelled and the window is hidden instead. The same instance can then
        /// be shown again and keeps watching its list.
        /// </summary>
        protected override void OnClosing(CancelEventArgs e) {
            base.OnClosing(e);
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Only a user close stays cancelled; shutdown and owner closes proceed.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e) {
            base.OnFormClosing(e);
            if (e.CloseReason != CloseReason.UserClosing) {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// This hides Form.Close only for calls made through this type. A call through a Form
        /// reference still reaches OnClosing, which hides the window the same way.
        /// </summary>
        public new void Close() {
            this.Hide();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.descriptionLabel.Text = "Please fix the errors. Double click to go to the control.";
            // 
            // ErrorMessageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 298);
            this.Name = "ErrorMessageForm";
            this.Text = "ErrorMessageForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
