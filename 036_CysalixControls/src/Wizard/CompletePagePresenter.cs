/*
 * Presents the final wizard page: the Back, Next and Cancel buttons are disabled, validation
 * always passes, and next and back requests are refused. Just before the page shows, it tells the
 * shared WizardDataContext to run its before-finish step.
 */
namespace Cysalix.Controls.Wizard {
    using System.Windows.Forms;

    public class CompletePagePresenter : BaseWizardPagePresenter {

        public CompletePagePresenter(UserControl mainControl,
            WizardDataContext wizardDataContext)
            : base(mainControl, wizardDataContext) {
            this.AllowBack = false;
            this.AllowNext = false;
            this.AllowCancel = false;
            this.WizardPage.Title = "Wizard complete";
            this.WizardPage.Description = "Summary of the wizard.";
        }

        #region Implementation of IWizardPagePresenter

        protected override string validatePage() {
            return string.Empty;
        }

        /// <summary>
        /// Returning false refuses the move even if AllowNext were turned back on.
        /// </summary>
        protected override bool onNext() {
            return false;
        }

        protected override bool onBack() {
            return false;
        }

        protected override void beforeShown() {
            // Raise the Before Finish Event
            this.Wizard.BeforeFinish();
        }

        #endregion
    }
}
