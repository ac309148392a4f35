/*
 * Shows one asset component's values before and after impairment in two columns, with every editor
 * bound through a single BindingSource to the view model passed to the constructor. The
 * constructor creates all field bindings. The Load handler then hooks the error provider to the
 * same source and binds the parent tab page's image, so the control must already sit inside an
 * XtraTabPage when it loads. Other callers use IsComponentTabUnchanged to decide whether this
 * component needs attention, GetControlLabel to build a readable label for an editor, and
 * ClearErrorsOnFormCancel to detach error display.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using MyData.Components.AssetImpair.View.Model;

namespace MyData.Components.AssetImpair.View
{
    using Control = System.Windows.Forms.Control;

    public partial class AssetImpairComponentUserControl : XtraUserControl, IDataControlContainer, IAssetImpairComponentUserControl
    {
        /// <summary>
        /// The single view model behind every binding, also read directly for Status and
        /// Component.ComponentName.
        /// </summary>
        private readonly IAssetImpairViewModel impairAssetViewModel;
        private readonly BindingSource impairBindingSource;
        /// <summary>
        /// Stays null until the Load handler runs, and IsComponentTabUnchanged relies on that null.
        /// </summary>
        private XtraTabPage tabControl;

        /// <summary>
        /// Chains to the main constructor with a null view model, so the bindings are still
        /// created, but against a BindingSource that has no data source.
        /// </summary>
        protected AssetImpairComponentUserControl() : this(null)
        {
        }

        public AssetImpairComponentUserControl(IAssetImpairViewModel impairAssetViewModel)
        {
            this.impairAssetViewModel = impairAssetViewModel;
            // Must run before AddBindings, because the editors that receive the bindings are
            // created inside InitializeComponent.
            InitializeComponent();

            var bindingSource = new BindingSource {DataSource = impairAssetViewModel};
            impairBindingSource = bindingSource;
            AddBindings();
        }

        private void AddBindings()
        {
            // The Current* bindings use the plain overload: formatting is off and the default
            // update mode applies. Their editors are read-only and only display view-model values.
            usefulLifeCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource, "CurrentUsefulLife");
            conditionCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource, "CurrentCondition");
            residualPercentageCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                               "CurrentResidualPercentage");
            replacementValueCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                             "CurrentReplacementValue");
            writtenDownValueCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                             "CurrentWrittenDownValue");
            dailyDepreciationCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                              "CurrentDailyDepreciation");
            residualValueCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                          "CurrentResidualValue");
            accumulatedDepreciationCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                                    "CurrentAccumulatedDepreciation");
            remainingUsefulLifeCurrentTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                                "CurrentRemainingUsefulLife");
            // Impaired* bindings enable formatting and use OnPropertyChanged, so the view model
            // receives each edit as the value changes rather than when the editor loses focus or
            // validates.
            usefulLifeImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource, "ImpairedUsefulLife",
                                                        true, DataSourceUpdateMode.OnPropertyChanged);
            impairSpiPopupEdit.DataBindings.Add("EditValue", impairBindingSource, "ImpairedCondition", true,
                                                DataSourceUpdateMode.OnPropertyChanged);
            // A second binding on the same popup editor feeds PatternName into its
            // ValuationPattern, alongside the EditValue binding above.
            impairSpiPopupEdit.DataBindings.Add("ValuationPattern", impairBindingSource, "PatternName", true,
                                                DataSourceUpdateMode.OnPropertyChanged);
            residualPercentageImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                                "ImpairedResidualPercentage",
                                                                true, DataSourceUpdateMode.OnPropertyChanged);
            replacementValueImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                              "ImpairedReplacementValue", true,
                                                              DataSourceUpdateMode.OnPropertyChanged);
            writtenDownValueImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                              "ImpairedWrittenDownValue", true,
                                                              DataSourceUpdateMode.OnPropertyChanged);
            dailyDepreciationImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                               "ImpairedDailyDepreciation",
                                                               true, DataSourceUpdateMode.OnPropertyChanged);
            residualValueImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                           "ImpairedResidualValue", true,
                                                           DataSourceUpdateMode.OnPropertyChanged);
            accumulatedDepreciationImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                                     "ImpairedAccumulatedDepreciation",
                                                                     true, DataSourceUpdateMode.OnPropertyChanged);
            remainingUsefulLifeImpairedTextEdit.DataBindings.Add("EditValue", impairBindingSource,
                                                                 "ImpairedRemainingUsefulLife", true,
                                                                 DataSourceUpdateMode.OnPropertyChanged);

        }

        private void AddTabBindings()
        {
            // Requires Parent to be an XtraTabPage. Any other parent type makes the cast throw,
            // and a null parent leaves tabControl null, so the next line throws.
            tabControl = (XtraTabPage)Parent;
            tabControl.DataBindings.Add("Image", impairBindingSource, "TabImage",
                                        true, DataSourceUpdateMode.OnPropertyChanged);
            
        }

        private void AssetImpairComponentUserControl_Load(object sender, EventArgs e)
        {
            // The provider is given the binding source before ManagerAllErrors runs, so the errors
            // it manages come from the view model's bound properties.
            errorProvider1.DataSource = impairBindingSource;
            errorManager1.ManagerAllErrors();
            AddTabBindings();
        }

        public bool IsComponentTabUnchanged()
        {
            // Before Load has run there is no tab, and the component counts as unchanged.
            if (tabControl == null)
            {
                return true;
            }

            //if the control is unchanged - skip it because we don't care about unchanged components
            if (impairAssetViewModel.Status == "Unchanged")
            {
                return true;
            }

            return false;
        }

        public void ClearErrorsOnFormCancel()
        {
            //clear the errors on the form
            errorManager1.UnManageAllErrors();
            // Detaching the data source stops the provider from reading errors from the view model
            // after they have been unmanaged.
            errorProvider1.DataSource = null;
        }

        public string GetControlLabel(Control control)
        {
            // Uses the layout item's CustomizationFormText, not its visible caption. For
            // conditionCurrentTextEdit this gives "ComponentName - Condition", even though the
            // caption on screen reads "SPI".
            return impairAssetViewModel.Component.ComponentName + " - " + layoutControl1.GetItemByControl(control).CustomizationFormText;
        }

        /// <summary>
        /// An immutable pair: the setters are private, so IsSaved and Value are fixed by the
        /// constructor.
        /// </summary>
        public class UpdateValueResult
        {
            public UpdateValueResult(bool isSaved, object value)
            {
                IsSaved = isSaved;
                Value = value;
            }

            public bool IsSaved { get; private set; }
            public object Value { get; private set; }
        }
    }
}
