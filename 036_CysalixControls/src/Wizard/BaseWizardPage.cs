/*
 * Wraps a user control in a DevExpress WizardPage and routes that page's validation to a
 * presenter. The user control is docked to fill the page, title and description live directly on
 * the WizardPage, and Dispose is passed to the user control. Constructors without a presenter use
 * EmptyWizardPagePresenter, whose validation always passes.
 */
namespace Cysalix.Controls.Wizard {
    using System.Windows.Forms;
    using DevExpress.XtraWizard;
    using Toolkit;

    /// <summary>
    /// The pages to be put inside of <see cref="WizardForm"/>
    /// </summary>
    internal class BaseWizardPage : IWizardPage {
        private readonly IWizardPagePresenter presenter ;
        private readonly UserControl mainControl;
        private readonly WizardPage wizardPage;

        public BaseWizardPage(UserControl mainControl, IWizardPagePresenter presenter) {
            wizardPage = new WizardPage();
            wizardPage.PageValidating += wizardPage_PageValidating;

            this.mainControl = mainControl;
            this.presenter = presenter;
            mainControl.Dock = DockStyle.Fill;
            wizardPage.Controls.Add(mainControl);
        }

        private void wizardPage_PageValidating(object sender, WizardPageValidatingEventArgs e) {
            // Moving backward skips validation unless the presenter sets ValidateOnBack, so the
            // user can leave an invalid page backwards.
            if (e.Direction == Direction.Backward && !presenter.ValidateOnBack) {
                return;
            }

            e.ErrorText = presenter.ValidatePage();
            // Only an empty string counts as valid; any other text blocks the move and is shown as
            // the error.
            e.Valid = e.ErrorText == string.Empty;
        }

        public BaseWizardPage(UserControl mainControl) : this(mainControl, new EmptyWizardPagePresenter()) { }

        protected BaseWizardPage() : this(new UserControl(), new EmptyWizardPagePresenter()){
        }

        #region Implementation of IWizardPage

        public WizardPage WizardPage {
            get { return wizardPage; }
        }

        public string Description {
            get { return WizardPage.DescriptionText; }
            set { WizardPage.DescriptionText = value; }
        }

        public string Title {
            get { return WizardPage.Text; }
            set { WizardPage.Text = value; }
        }

        public UserControl MainControl {
            get { return mainControl; }
        }

        #endregion

        /// <summary>
        /// Only the user control is disposed here; the WizardPage object itself is not.
        /// </summary>
        public void Dispose() {
            MainControl.Dispose();
        }
    }
}
