/*
 * Drives the first page of the asset merge wizard, where an effective date and the assets to merge
 * are chosen. Back is disabled because this page is added first to the wizard's page list.
 * Checking is done in onNext rather than validatePage: the view's GetInvalidControl yields an
 * optional pair of control and message, and if it is set, that control gets focus and the message
 * is shown before the step is refused.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Wizard;

namespace MyData.Components.AssetMerge.Wizard
{
    /// <summary>
    /// Wrap for Assetmerge Main
    /// </summary>
    public class AssetMergeMainPresenter : BaseWizardPagePresenter
    {
        #region Member
        /// <summary>
        /// Hold wizard's control
        /// </summary>
        private readonly AssetMergeMainView _mainControl;
        #endregion

        #region Constructor

        public AssetMergeMainPresenter(AssetMergeMainView mainControl, WizardDataContext wizardDataContext) : base(mainControl, wizardDataContext)
        {
            AllowBack = false;
            AllowNext = true;
            AllowCancel = true;

            WizardPage.Title = "Select effective date and assets to merge.";
            WizardPage.Description = "As the first step of the merge operation you need to choose effective date and which assets that you going to merge.";

            _mainControl = mainControl;
        }
        #endregion

        #region Override abstract methods

        protected override string validatePage()
        {
            // the validataion is put directly into the onNext function

            return string.Empty;

        }

        protected override bool onNext()
        {
            // A null result means every input on the page passed; otherwise Value.Key is the
            // failing control and Value.Value its message.
            var invalidControl = _mainControl.GetInvalidControl();
            if (invalidControl != null)
            {
                // Focus moves first so the user lands on the field the warning refers to.
                UIHelper.FocusControl(invalidControl.Value.Key);
                XtraMessageBox.Show(_mainControl, invalidControl.Value.Value, "Please fix the error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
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
