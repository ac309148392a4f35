/*
 * Drives one wizard page: flags that allow back, next and cancel, validation on back, hooks for
 * each step, and access to the page and the shared wizard context. It is disposable.
 */
using System;

namespace Cysalix.Controls.Wizard
{
    public interface IWizardPagePresenter : IDisposable
    {
        bool AllowBack { get; set; }
        bool AllowNext { get; set; }
        bool AllowCancel { get; set; }
        bool ValidateOnBack { get; set; }
        string ValidatePage();
        bool OnNext();
        bool OnBack();
        void BeforeShown();
        IWizardPage WizardPage { get; }
        WizardDataContext Wizard { get; }
    }

}
