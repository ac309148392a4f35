/*
 * Drives the second page of the asset merge wizard, where the user edits the component values of
 * the merge record. Validity comes from the AssetMergeDetailPresenter that the detail view is also
 * built with. validatePage returns that presenter's first error, and onNext shows the same error
 * in a warning box and refuses to advance. Going back is always allowed, and nothing is prepared
 * before the page is shown.
 */
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MyData.Components.AssetMerge.Presenters;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Wizard;

namespace MyData.Components.AssetMerge.Wizard
{
    /// <summary>
    /// Wrap for Detail Info
    /// </summary>
    public class AssetDetailInfoPagePresenter : BaseWizardPagePresenter
    {
        #region Main member
        /// <summary>
        /// Hold wizard's presenter
        /// </summary>
        private readonly AssetMergeDetailPresenter _presenter;

        /// <summary>
        /// Hold wizard's control
        /// </summary>
        private readonly AssetMergeDetailInfoView _mainControl;
        #endregion

        #region Constructor

        public AssetDetailInfoPagePresenter(AssetMergeDetailInfoView mainControl, WizardDataContext wizardDataContext, 
                                            AssetMergeDetailPresenter presenter) 
            : base(mainControl, wizardDataContext)
        {
            _presenter = presenter;
            _mainControl = mainControl;

            AllowBack = true;
            AllowNext = true;
            AllowCancel = true;

            WizardPage.Title = "Enter components values to merge.";
            WizardPage.Description = "Do the necessary changes in right fields to create the correct merge record.";
        }
        #endregion


        #region Override Methods
        protected override string validatePage()
        {
            if (_presenter.IsValid == false)
            {
                // Assumes Errors holds at least one entry whenever IsValid is false, since First
                // throws on an empty sequence.
                return _presenter.Errors.First();
            }

            return string.Empty;
        }

        protected override bool onNext()
        {
            if (_presenter.IsValid == false)
            {
                string error = _presenter.Errors.First();
                // The message box is owned by the page's control, so it is modal to the wizard
                // window.
                XtraMessageBox.Show(_mainControl, error, "Please fix the error",
                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                // A false result reports that the step forward should not go ahead while the merge
                // record is invalid.
                return false;
            }

            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
            //nothing to do
        }
        #endregion
    }
}
