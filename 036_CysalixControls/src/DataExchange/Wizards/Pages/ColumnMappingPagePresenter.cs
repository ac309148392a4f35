/*
 * Presents the column mapping page and keeps its control in step with the wizard's data context. A
 * new TransformationDetails pushes its MappingDetails into the control, and either a newly
 * selected profile or any showing of the page reloads the mappings. Moving forward requires the
 * control to be valid and then applies the mappings, while moving back needs no check.
 */
using Cysalix.Controls.Wizard;
using Cysalix.DataExchange.Core.Util;

namespace Cysalix.Controls.DataExchange.Wizards.Pages
{
    public class ColumnMappingPagePresenter : BaseWizardPagePresenter
    {
        /// <summary>
        /// Casts the control handed to the base constructor; this holds only while that control is
        /// a DefineColumnMappingUserControl.
        /// </summary>
        internal DefineColumnMappingUserControl mainControl
        {
            get { return (DefineColumnMappingUserControl)WizardPage.MainControl; }
        }

        #region Properties
        private DataExchangeWizardBase wizard
        {
            get { return (DataExchangeWizardBase)Wizard; }
        }
        #endregion

        #region Constructors

        public ColumnMappingPagePresenter(DataExchangeWizardBase wizard)
            : this(new DefineColumnMappingUserControl(), wizard)
        { }

        public ColumnMappingPagePresenter(DefineColumnMappingUserControl mainControl, DataExchangeWizardBase wizard)
            : base(mainControl, wizard)
        {
            // The control's save action goes through the wizard, with this control as the owner of
            // the dialog.
            mainControl.SaveProfile = () => wizard.SaveProfile(mainControl);
            wizard.DataContext.TransformationDetailsChanged += importWizard_TransformationDetailsChanged;
            wizard.DataContext.SelectedProfileChanged += wizard_SelectedProfileChanged;

            WizardPage.Title = "Define the column mappings";
            WizardPage.Description = "Define the column mappings";
        }
        #endregion

        private void importWizard_TransformationDetailsChanged(object sender, Cysalix.Common.Util.SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.TransformationDetails> e)
        {
            // A cleared TransformationDetails leaves the control's previous MappingDetails in
            // place.
            if (e.NewValue != null)
            {
                mainControl.MappingDetails = e.NewValue.MappingDetails;
            }
        }

        private void wizard_SelectedProfileChanged(object sender, Cysalix.Common.Util.SimplePropertyChangedEventArgs<Cysalix.DataExchange.Core.Profile> e)
        {
            mainControl.ReloadMappings();
        }

        /// <summary>
        /// Set to Source by ImportWizard and to Target by ExportWizard.
        /// </summary>
        public DataFocus DataFocus
        {
            get { return mainControl.DataFocus; }
            set { mainControl.DataFocus = value; }
        }

        protected override string validatePage()
        {
            if (!mainControl.IsValid)
            {
                return "Please fix errors";
            }

            return string.Empty;
        }

        /// <summary>
        /// Reached only after OnNext in the base class has found the page valid.
        /// </summary>
        protected override bool onNext()
        {
            mainControl.PerformMapping();
            return true;
        }

        protected override bool onBack()
        {
            return true;
        }

        protected override void beforeShown()
        {
            // Copied on each showing, and the mappings are then reloaded.
            mainControl.IgnoreEmptyData = wizard.DataContext.IgnoreEmptyData;
            mainControl.ReloadMappings();
        }
    }
}
