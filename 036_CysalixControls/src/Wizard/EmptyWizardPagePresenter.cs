/*
 * A no-op presenter: validation returns an empty string, which counts as valid, and both
 * navigation callbacks return true so every move is allowed. The Allow and ValidateOnBack flags
 * stay false until set.
 */
namespace Cysalix.Controls.Wizard {
    public class EmptyWizardPagePresenter : IWizardPagePresenter {

        #region Implementation of IWizardPagePresenter

        public bool AllowBack { get; set; }
        public bool AllowNext { get; set; }
        public bool AllowCancel { get; set; }
        public bool ValidateOnBack { get; set; }

        public string ValidatePage() {
            return string.Empty;
        }

        public bool OnNext() {
            return true;
        }

        public bool OnBack() {
            return true;
        }

        public void BeforeShown() {
        }

        public IWizardPage WizardPage { get; set; }
        public WizardDataContext Wizard { get; set; }

        #endregion

        public void Dispose() {
        }
    }
}
