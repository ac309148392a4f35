/*
 * Keeps the page presenters in order and finds the presenter for a DevExpress page by comparing it
 * with each presenter's wrapped page, returning null if none matches.
 */
namespace Cysalix.Controls.Wizard{
    using System.Collections.Generic;

    public class WizardPageCollection : List<IWizardPagePresenter> {

        /// <summary>
        /// Gets the presenter based on <paramref name="page"/>
        /// </summary>
        public IWizardPagePresenter GetBaseWizardPage(DevExpress.XtraWizard.WizardPage page) {
            foreach (IWizardPagePresenter presenter in this){
                // Every presenter's WizardPage must be a BaseWizardPage, otherwise this cast
                // throws.
                var basePage = (BaseWizardPage)presenter.WizardPage;
                if (basePage.WizardPage.Equals(page)){
                    return presenter;
                }
            }
            return null;
        }
    }
}
