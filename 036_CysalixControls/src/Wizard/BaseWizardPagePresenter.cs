/*
 * Base for wizard page presenters: it pairs a user control with the wizard's data context and
 * routes navigation to abstract hooks. The constructor wraps the control in a BaseWizardPage, and
 * the Allow flags read and write through to that page. A page counts as valid when validatePage
 * returns an empty string. OnNext runs onNext only for a valid page, while OnBack calls onBack
 * without validating.
 */
using System;
using System.Windows.Forms;

namespace Cysalix.Controls.Wizard
{
    public abstract class BaseWizardPagePresenter : IWizardPagePresenter, IDisposable
    {
        public BaseWizardPagePresenter(UserControl mainControl, WizardDataContext wizardDataContext)
        {
            ValidateOnBack = false;
            WizardPage = new BaseWizardPage(mainControl, this);
            this.Wizard = wizardDataContext;
        }

        public bool IsValid
        {
            get
            {
                // Any non-empty message, such as "Please fix errors", makes the page invalid.
                return validatePage() == string.Empty;
            }
        }

        public bool AllowBack
        {
            // Stored on the inner WizardPage of the BaseWizardPage, as are AllowNext and
            // AllowCancel.
            get { return wizardPage.WizardPage.AllowBack; }
            set { wizardPage.WizardPage.AllowBack = value; }
        }

        public bool AllowNext
        {
            get { return wizardPage.WizardPage.AllowNext; }
            set { wizardPage.WizardPage.AllowNext = value; }
        }

        public bool AllowCancel
        {
            get { return wizardPage.WizardPage.AllowCancel; }
            set { wizardPage.WizardPage.AllowCancel = value; }
        }

        public bool ValidateOnBack { get; set; }

        public string ValidatePage()
        {
            return validatePage();
        }

        /// <summary>
        /// Validation gates forward navigation; onNext is never reached for an invalid page.
        /// </summary>
        public bool OnNext()
        {
            if (!IsValid)
            {
                return false;
            }

            return onNext();
        }

        public bool OnBack()
        {
            return onBack();
        }

        public void BeforeShown()
        {
            beforeShown();
        }

        public IWizardPage WizardPage { get; private set; }
        public WizardDataContext Wizard { get; private set; }

        /// <summary>
        /// The same object as WizardPage, typed as the BaseWizardPage created in the constructor.
        /// </summary>
        private BaseWizardPage wizardPage
        {
            get { return (BaseWizardPage)WizardPage; }
        }

        protected abstract string validatePage();
        protected abstract bool onNext();
        protected abstract bool onBack();
        protected abstract void beforeShown();

        /// <summary>
        /// Disposes the page and clears WizardPage, so none of the page-backed members can be used
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            wizardPage.Dispose();
            WizardPage = null;
        }
    }
}
