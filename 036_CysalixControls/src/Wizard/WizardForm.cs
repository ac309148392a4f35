/*
 * Hosts a WizardControl in a form and forwards its events to a WizardDataContext, which decides
 * whether each page change, cancel, finish or help request goes ahead. On a page change the
 * context is first asked to leave the previous page, and only if it agrees is it told about the
 * page being entered. The form also lets the context insert pages, set the finish button text and
 * drive a marquee progress window tied to this form, which can be shown, hidden, reused and
 * finally closed.
 */
using System.ComponentModel;

namespace Cysalix.Controls.Wizard {
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraWizard;
    using ProgressControl;

    /// <summary>
    /// A wrapper <see cref="Form"/> for <see cref="WizardControl"/>
    /// </summary>
    public class WizardForm : XtraForm {
        private readonly WizardDataContext dataContext;

        /// <summary>
        /// Builds only the controls; dataContext is set by the internal overload, which every event
        /// handler below relies on.
        /// </summary>
        private WizardForm() {
            InitializeComponent();
        }

        internal WizardForm(WizardDataContext dataContext) : this() {
            this.dataContext = dataContext;
        }

        /// <summary>
        /// The CancelEventArgs is left untouched here and in the finish handler, so neither button
        /// is vetoed by this form.
        /// </summary>
        private void wizardControl1_CancelClick(object sender, CancelEventArgs e) {
            dataContext.Cancel();
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e) {
            dataContext.Finish();
        }

        private void wizardControl1_HelpClick(object sender, WizardButtonClickEventArgs e) {
            dataContext.Help((WizardPage)e.Page);
        }

        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e) {
            var prevPage = e.PrevPage as WizardPage;

            // Hit Next (Forward)
            if (e.Direction == Direction.Forward) {
                // Example: pressing Next on page 2 calls Next(page 2); a false result cancels, the
                // wizard stays on page 2 and BeforePage is never called.
                e.Cancel = !dataContext.Next(prevPage);
            } else { // Back (Backward)
                e.Cancel = !dataContext.Back(prevPage);
            }
            if (e.Cancel) {
                return;
            }

            // The entered page is announced only after the leave check passes, together with the
            // direction; a page that is not a WizardPage is skipped.
            var basePage = e.Page as WizardPage;
            if (basePage != null) {
                dataContext.BeforePage(basePage, e.Direction);
            }
        }

        #region Custom Methods

        internal void InsertPage(int position, WizardPage page) {
            this.wizardControl1.Pages.Insert(position, page);
        }

        /// <summary>
        /// Reuses the progress window found for this owner, updating its status and showing it
        /// again if HideProgress hid it; otherwise a new window is opened.
        /// </summary>
        internal void StartProgress(string status) {
            var progressForm = MarqueeProgressHelper.GetProgressForm(this);
            if (progressForm == null) {
                // Show new progress
                MarqueeProgressHelper.ShowProgressForm(this, status);
            } else {
                // We have progress running
                MarqueeProgressHelper.UpdateStatus(this, status);
                if (!progressForm.Visible) {
                    progressForm.Visible = true;
                }
            }
        }

        /// <summary>
        /// Hides rather than closes, so a later StartProgress can show the same window again;
        /// FinishProgress is the call that closes it.
        /// </summary>
        internal void HideProgress() {
            var progressForm = MarqueeProgressHelper.GetProgressForm(this);
            if (progressForm != null) {
                progressForm.Visible = false;
            }
        }

        internal void FinishProgress() {
            MarqueeProgressHelper.CloseProgressForm(this);
        }

        public string FinishText {
            get { return wizardControl1.FinishText; }
            set { wizardControl1.FinishText = value; }
        }

        #endregion

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardControl1
            // 
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Size = new System.Drawing.Size(639, 428);
            this.wizardControl1.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.HelpClick += new DevExpress.XtraWizard.WizardButtonClickEventHandler(this.wizardControl1_HelpClick);
            this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 428);
            this.Controls.Add(this.wizardControl1);
            this.Name = "WizardForm";
            this.ShowIcon = false;
            this.Text = "WizardForm";
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private System.ComponentModel.IContainer components;
    }
}
