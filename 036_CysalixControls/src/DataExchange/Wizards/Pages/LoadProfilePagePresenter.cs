/*
 * Drives the wizard page where a saved data exchange profile is chosen and applied to the current
 * transformation's mappings. When the shared data context gets new transformation details, the
 * page forgets the selected profile, unticks the control's use-profile option and points the
 * control at the profile folder taken from the profile options. On Next, the control's chosen
 * profile is compared with the one already in the context. A different choice is loaded into the
 * mapping details and stored in the context, with a confirmation first on every Next after the
 * first since the last reset.
 */
using Cysalix.Common.Util;
using Cysalix.Controls.DataExchange.Profile.LoadResults;
using Cysalix.Controls.Utilities;
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core;
using Cysalix.DataExchange.Core.Util;
using DevExpress.XtraEditors;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class LoadProfilePagePresenter : BaseWizardPagePresenter
    {
        /// <summary>
        /// Counts Next presses on this page since the transformation details last changed; a value
        /// of 1 means the first press, which applies a profile without asking.
        /// </summary>
        private int loadProfilePageHitCount;

        private UseProfileUserControl loadProfileUserControl
        {
            get { return (UseProfileUserControl)WizardPage.MainControl; }
        }

        private DataExchangeWizardBase wizard
        {
            get { return (DataExchangeWizardBase)Wizard; }
        }

        public LoadProfilePagePresenter(DataExchangeWizardBase wizard)
            : this(new UseProfileUserControl(), wizard)
        {
        }

        public LoadProfilePagePresenter(UseProfileUserControl mainControl, DataExchangeWizardBase wizard)
            : base(mainControl, wizard)
        {

            wizard.DataContext.TransformationDetailsChanged += importWizard_TransformationDetailsChanged;
            WizardPage.Title = "Select data exchange profile";
            WizardPage.Description = "Choose a profile to restore the saved mappings";
        }

        private void importWizard_TransformationDetailsChanged(object sender, SimplePropertyChangedEventArgs<TransformationDetails> e)
        {
            //Attention!. reset the count. otherwise, the changing profile confirmation message will block the next page...
            loadProfilePageHitCount = 0;
            // Forgets the applied profile even when the new details are null, so the next Next
            // compares the control's choice against null.
            wizard.DataContext.SelectedProfile = null;
            if (e.NewValue != null)
            {
                //always clear the current profile selected.
                loadProfileUserControl.UseProfile = false;

                loadProfileUserControl.InitialDirectory = wizard.DataContext.Options.ProfileOptions.GetProfilePath(wizard.DataContext.TransformationDetails);
                loadProfileUserControl.AllowUIChangeProfilePath = wizard.DataContext.Options.ProfileOptions.AllowUIChangeProfilePath;
            }
        }

        protected override string validatePage()
        {
            return string.Empty;
        }

        protected override bool onNext()
        {
            loadProfilePageHitCount++;

            // No change from what is already applied, so the page moves on without reloading and
            // the existing mappings stay as they are; two nulls also pass here.
            if (wizard.DataContext.SelectedProfile == loadProfileUserControl.SelectedProfile)
            {
                return true;
            }

            //when the wizard page is hit for multiple times,
            //and a different profile is selected (other than the current profile in the context).
            if (loadProfilePageHitCount != 1)
            {
                var result = XtraMessageBox.Show(loadProfileUserControl, "Changing the profile will cause all the previous mappings to be lost. Do you want to continue?"
                    , "Warning"
                    , System.Windows.Forms.MessageBoxButtons.YesNo
                    , System.Windows.Forms.MessageBoxIcon.Warning);

                if (result == System.Windows.Forms.DialogResult.No)
                {
                    return false;
                }
            }

            // The profile is loaded into the mapping details before it is recorded as the selected
            // profile in the context.
            loadProfile(loadProfileUserControl.SelectedProfile);
            wizard.DataContext.SelectedProfile = loadProfileUserControl.SelectedProfile;

            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
        }

        private void loadProfile(Cysalix.DataExchange.Core.Profile profile)
        {
            // A null profile means none is chosen, so the existing mappings are cleared rather
            // than loaded.
            if (profile == null)
            {
                wizard.DataContext.TransformationDetails.MappingDetails.ClearMappings();
                return;
            }

            var loadResults = wizard.DataContext.TransformationDetails.MappingDetails.LoadFromProfile(profile);
            if (loadResults.HasMissingTables || loadResults.HasMissingColumns)
            {
                // Missing columns cause the profile file to be rewritten from the just-loaded
                // mapping details, keeping its path and description; missing tables alone only
                // show the report.
                if(loadResults.HasMissingColumns)
                    ProfileHelper.SaveProfile(wizard.DataContext.TransformationDetails.MappingDetails, profile.FilePath, profile.Description);

                var form = new LoadResultsForm(loadResults);
                UIHelper.ShowForm(form, loadProfileUserControl.FindForm(), false, System.Windows.Forms.FormStartPosition.CenterParent);
            }
        }
    }
}
