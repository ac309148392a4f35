/*
 * Edits a single capital work record, meaning an in-year treatment against an asset component, in
 * a modal dialog through a one-item BindingSource. The constructor fills the component and
 * treatment lists from metadata, adds the New/Existing treatment radio items and binds every
 * editor to a record property. Switching the radio group opens the presenter's treatment picker
 * before the value commits, and the switch is cancelled if nothing is picked. The calculator
 * buttons check errorManager1 first, open a child dialog, and write confirmed results into bound
 * editors or into the record. Load selects a lone component and attaches the error provider;
 * Closing disposes the as-of-treatment table and detaches the provider.
 */
#region

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.Utilities;
using Cysalix.Data.ComboBox.Data;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;
using MyData.Components.CapitalWork.DisposalPercentage;
using MyData.Components.CapitalWork.Model;
using MyData.Components.CapitalWork.OverrideWDVDisposalPercentage;
using MyData.Components.Component;
using MyData.Components.Control;
using MyData.Components.Services;
using MyData.Components.SPICalculator;
using MyData.Components.TreatmentSelection;
using MyData.Components.ValuationPatterns;
using MyData.Components.ValuationPatterns.Selector;
using MyData.Metadata;
using MyData.Util;

#endregion

namespace MyData.Components.CapitalWork
{
    public partial class CapitalWorkRecordView : MyDataBaseForm, IDataControlContainer
    {
        #region Member Vars

        /// <summary>
        /// Pattern codes left out of the valuation pattern selector's data source. They are matched
        /// by exact, case-sensitive string equality, so a code spelled differently by
        /// ValuationPatternManager would still be listed.
        /// </summary>
        readonly List<string> _excludePatternCodes = new List<string>
        {
            "Age Based (Straight line method)",
            "Age Based (Long Life method)",
            "Age Based (Short Life method)",
            "Age Based (Diminishing Value method 200)",
            "Age Based (Diminishing Value method 150)",
            "Units of Production"
        };
        private readonly IAssetCategoryMetadata _assetCategoryMetadata;
        /// <summary>
        /// The record being edited. It is also the BindingSource's DataSource, so every
        /// `(CapitalWorkRecord)_bindingSource[0]` cast in this class returns this same object.
        /// </summary>
        private readonly CapitalWorkRecord _capitalWorkRecord;
        private readonly IMessageService _messageService;
        private readonly BindingSource _bindingSource;
        private readonly ICapitalWorkRecordPresenter _presenter;
        /// <summary>
        /// Kept so ShowTreatmentSelectionDialogue can rewrite its caption with the chosen
        /// treatment's ID and restore it when the user returns to a new treatment.
        /// </summary>
        private readonly RadioGroupItem _existingTreatmentRadioGroupItem;
        /// <summary>
        /// Hold the most recent SPI calculator session. Each Override or Use Original click
        /// replaces both fields, and the handler reads NewSPI back from _viewModal after the dialog
        /// closes.
        /// </summary>
        private SPICalculatorPresenter _calculatorPresenter;
        private SPICalculatorViewModal _viewModal;
        /// <summary>
        /// Built in code rather than by the designer and placed into layoutControlItem34, which the
        /// designer leaves without a control.
        /// </summary>
        private ValuationPatternSelector valuationPatternSelector;
        /// <summary>
        /// Index the radio group is about to move to. The Changing handler captures it and
        /// ShowTreatmentSelectionDialogue reads it, because SelectedIndex still holds the old index
        /// at that point.
        /// </summary>
        private int _requestedTreatmentIndex;

        #endregion

        #region Constructor

        /// <summary>
        /// Builds the view around a presenter, the record and the metadata. Bindings are added
        /// last, once the BindingSource exists.
        /// </summary>
        public CapitalWorkRecordView(ICapitalWorkRecordPresenter presenterHandler,
                                     IAssetCategoryMetadata assetCategoryMetadata, IDataMetadata treatmentDataMetadata, CapitalWorkRecord capitalWorkRecord,
                                     ValuationComponentDescriptor[] validComponents, IMessageService messageService)
        {
            
            // Must run first, because every later step touches designer-created controls.
            InitializeComponent();

            valuationPatternSelector = new ValuationPatternSelector();
            layoutControlItem34.Control = valuationPatternSelector;
            // Where is deferred, so the exclusion filter runs whenever the selector enumerates its
            // data source, not once here.
            valuationPatternSelector.Properties.DataSource = ValuationPatternManager.Manager.PatternCodes.Where(pc => !_excludePatternCodes.Contains(pc));

            Closing += CapitalWorkRecordView_Closing;
            _presenter = presenterHandler;
            _capitalWorkRecord = capitalWorkRecord;
            _messageService = messageService;

            componentComboBoxEdit.EditValueChanged += componentComboBoxEdit_EditValueChanged;

            OverrideButton.Click += OverrideButton_Click;

            // Runs before the design-time return, so the calculated-field colours also appear in
            // the designer.
            SetProposedItemUiElements();

            // At design time the constructor stops here, and _assetCategoryMetadata,
            // _bindingSource and the radio items are left unset.
            if (UIHelper.IsDesignTime(this)) return;

            // Kept disabled until componentComboBoxEdit_EditValueChanged fires. The network
            // measure editor's Enabled is also bound to ComponentUsesNetworkMeasure in
            // AddBindings.
            treatmentSpiPopupEdit.Enabled = false;
            finalNetworkMeasureButtonEdit.Enabled = false;

            componentComboBoxEdit.Properties.Items.AddRange(validComponents);

            // use metadata when can for treatment name
            var treatmentNameFieldItem = treatmentDataMetadata.GetFieldItem("treatmentName");
            // Only a metadata field flagged as a combo box configures the combo. Otherwise the
            // combo keeps its designer defaults.
            if (treatmentNameFieldItem != null && treatmentNameFieldItem.IsComboBoxField)
            {
                treatmentMdComboBox.Properties.ShortDescription = treatmentNameFieldItem.Description;
                treatmentMdComboBox.Properties.CollectionIdentifier =
                    treatmentNameFieldItem.ComboBoxCollectionIdentifier;
            }

            var treatmentTypeFieldItem = treatmentDataMetadata.GetFieldItem("treatmentType");
            if (treatmentTypeFieldItem != null && treatmentTypeFieldItem.IsComboBoxField)
            {
                treatmentTypeMdComboBox.Properties.ShortDescription = treatmentTypeFieldItem.Description;
                treatmentTypeMdComboBox.Properties.CollectionIdentifier =
                    treatmentTypeFieldItem.ComboBoxCollectionIdentifier;
            }

            _assetCategoryMetadata = assetCategoryMetadata;

            _bindingSource = new BindingSource();
            // A plain object as DataSource gives a BindingSource list of exactly one item, which
            // is why index 0 is used everywhere.
            _bindingSource.DataSource = capitalWorkRecord;

            // Item values "NewTreatment" and "ExistingTreatment" land at indexes 0 and 1.
            // ShowTreatmentSelectionDialogue and rdoGrpTreatmentSelection_EditValueChanged compare
            // those indexes, so the order of this array matters.
            var useExistingTreatmentGroupItem = new RadioGroupItem("NewTreatment","New Treatment");
            _existingTreatmentRadioGroupItem = new RadioGroupItem("ExistingTreatment", "Existing Treatment");
            rdoGrpTreatmentSelection.Properties.Items.AddRange(new[]{useExistingTreatmentGroupItem, _existingTreatmentRadioGroupItem});
            rdoGrpTreatmentSelection.SelectedIndex = 0;

            // Called after _bindingSource and the radio items exist, since every binding targets
            // _bindingSource.
            AddBindings();

        }


        #endregion

        #region Event handlers

        private void CapitalWorkRecordView_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //Dispose the table so it doesn't keep a reference to the underlying data.
            if (_capitalWorkRecord.AsOfTreatmentDateAssetRow != null)
            {
                _capitalWorkRecord.AsOfTreatmentDateAssetRow.Table.Dispose();
            }

            // Detaches the error provider from the binding source on every close path.
            // okButton_Click does the same before closing.
            errorProvider1.DataSource = null;
        }

        /// <summary>
        /// Fires for any change of component, including selection in Load or by SetComponent, and
        /// unlocks the SPI and final network measure editors.
        /// </summary>
        void componentComboBoxEdit_EditValueChanged(object sender, EventArgs e)
        {
            treatmentSpiPopupEdit.Enabled = true;
            finalNetworkMeasureButtonEdit.Enabled = true;
        }

        private void CapitalWorkRecordView_Load(object sender, EventArgs e)
        {
            //only 1 component, select it
            if (componentComboBoxEdit.Properties.Items.Count == 1)
            {
                componentComboBoxEdit.SelectedIndex = 0;
            }

            // Error tracking against the binding source starts here, after any automatic component
            // selection above.
            errorProvider1.DataSource = _bindingSource;

            errorManager1.ManagerAllErrors();

            // Writes the record's TreatmentDate back into the editor. The editor is bound to the
            // same property, so this re-shows the stored value after the earlier Load steps.
            treatmentDateDateEdit.EditValue = _capitalWorkRecord.TreatmentDate;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Sets the result explicitly, although the designer also gives cancelButton
            // DialogResult.Cancel.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // While errors remain, the errors window opens and the form stays open with no
            // DialogResult set.
            if (errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }

            errorProvider1.DataSource = null;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void componentComboBoxEdit_SelectedValueChanged(object sender, EventArgs e)
        {
            var cwRecord = (CapitalWorkRecord)_bindingSource[0];
            var currentPatternName = cwRecord.CurrentPatternName;
        }

        /// <summary>
        /// Opens the SPI calculator seeded with the record's proposed values, using ProposedWDV as
        /// the new WDV. If the user confirms, the returned SPI goes into treatmentSpiPopupEdit, and
        /// its OnPropertyChanged binding pushes it into the record's NewCondition.
        /// </summary>
        void OverrideButton_Click(object sender, EventArgs e)
        {
            if (errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }

            var row = (CapitalWorkRecord)_bindingSource[0];

            // ProposedResidual and ProposedResidualPercentage are converted through their string
            // form with Double.Parse, which reads the text in the current culture.
            var viewModal = new SPICalculatorViewModal
                                {
                                    NewWDV = row.ProposedWDV,
                                    RV = row.ProposedRV,
                                    Residual = Double.Parse(row.ProposedResidual.ToString()),
                                    ResidualPer = Double.Parse(row.ProposedResidualPercentage.ToString()),
                                    DisposalWDV = row.DisposalWDV,
                                    CapAddition = row.CapitalAddition,
                                    OriginalWDV = row.AsOfTreatmentDate_WDV,
                                    ValuationPattern = ValuationPatternManager.Manager.GetValuationPattern(row.NewPatternName)
                                };

            _viewModal = viewModal;
            _calculatorPresenter = new SPICalculatorPresenter(_viewModal);
            using (var calculator = new SPICalculatorViewForm(_calculatorPresenter))
            {
                calculator.StartPosition = FormStartPosition.CenterParent;
                calculator.ShowDialog(this);

                if (_calculatorPresenter.IsOk)
                {
                    treatmentSpiPopupEdit.EditValue = _viewModal.NewSPI;
                    
                }
            }
        }
        /// <summary>
        /// Works like OverrideButton_Click, except that the new WDV is rebuilt from the proposed RV
        /// minus the accumulated depreciation at the treatment date. For example, RV 10,000 and
        /// AccDep 4,000 give NewWDV 6,000.
        /// </summary>
        private void UseOriginalButton_Click(object sender, EventArgs e)
        {
            if (errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }
            var row = (CapitalWorkRecord)_bindingSource[0];

            var viewModal = new SPICalculatorViewModal
                                {
                                    NewWDV = row.ProposedRV - row.AsOfTreatmentDate_AccDep,
                                    RV = row.ProposedRV,
                                    Residual = Double.Parse(row.ProposedResidual.ToString()),
                                    ResidualPer = Double.Parse(row.ProposedResidualPercentage.ToString()),
                                    DisposalWDV = row.DisposalWDV,
                                    CapAddition = row.CapitalAddition,
                                    OriginalWDV = row.AsOfTreatmentDate_WDV,
                                    ValuationPattern = ValuationPatternManager.Manager.GetValuationPattern(row.NewPatternName)
                                };

            _viewModal = viewModal;
            _calculatorPresenter = new SPICalculatorPresenter(_viewModal);
            using (var calculator = new SPICalculatorViewForm(_calculatorPresenter))
            {
                calculator.StartPosition = FormStartPosition.CenterParent;
                calculator.ShowDialog(this);

                if (_calculatorPresenter.IsOk)
                {
                    treatmentSpiPopupEdit.EditValue = _viewModal.NewSPI;
                }
            }
        }


        #endregion

        /// <summary>
        /// Supplies the caption used for a control's validation messages, taken from its layout
        /// item's CustomizationFormText. For example, totalCapExTextEdit yields "Total CapEx".
        /// </summary>
        string Cysalix.Controls.Utilities.IDataControlContainer.GetControlLabel(System.Windows.Forms.Control control)
        {
            return layoutControl1.GetItemByControl(control).CustomizationFormText;
        }

        private void finalNetworkMeasureButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Does nothing until a component is set, because the component's Unit names the
            // metadata field to edit.
            if (_capitalWorkRecord.Component == null) return;

            // Opens the generic value editor for the field named by the component's Unit.
            // isNewNetworkMeasureValid accepts only results that convert to a value above zero.
            var result = ShowUpdateValueForm("Network Measure", _capitalWorkRecord.Component.Unit, isNewNetworkMeasureValid);

            if (result.IsSaved)
            {
                // Null or DBNull becomes 0. Any other saved value is converted to a double and
                // assigned to NewNetworkMeasure.
                _capitalWorkRecord.NewNetworkMeasure = result.Value == null || result.Value == DBNull.Value ? 0 : Convert.ToDouble(result.Value);
            }
        }

        private void rdoGrpTreatmentSelection_EditValueChanged(object sender, EventArgs e)
        {
            // Index 1 is Existing Treatment, whose name and type come from the picked treatment
            // and are therefore locked.
            treatmentMdComboBox.Properties.ReadOnly = rdoGrpTreatmentSelection.SelectedIndex == 1;
            treatmentTypeMdComboBox.Properties.ReadOnly = rdoGrpTreatmentSelection.SelectedIndex == 1;
        }

        private void rdoGrpTreatmentSelection_EditValueChanging(object sender, ChangingEventArgs e)
        {
            // EditValueChanging runs before the new value commits, so the requested index is
            // stored and the dialog decides. Setting e.Cancel keeps the old selection.
            _requestedTreatmentIndex = rdoGrpTreatmentSelection.Properties.Items.GetItemIndexByValue(e.NewValue);
            var success = ShowTreatmentSelectionDialogue();

            if (!success)
            {
                e.Cancel = true;
            }
        }


        ///lets users know what controls matter
        private void SetProposedItemUiElements()
        {
            // The six proposed values that the record computes get the calculated-field colours,
            // so users can tell them apart from inputs.
            var allProposedElems = new[]
                                       {
                                           proposedRVLayoutItem,
                                           proposedWDVLayoutItem,
                                           proposedURRLayoutItem,
                                           proposedDDLayoutControlItem,
                                           proposedResidualLayoutControlItem,
                                           proposedAccDepLayoutItem
                                       };

            foreach (var layoutControlItem in allProposedElems)
            {
                setProposedLayoutItemUI(layoutControlItem);
            }
        }

        /// <summary>
        /// Bindings with OnPropertyChanged write to the record on every edit. The three-argument
        /// form uses the BindingSource defaults (formatting off, update on validation) and mostly
        /// feeds read-only display editors.
        /// </summary>
        private void AddBindings()
        {
            componentComboBoxEdit.DataBindings.Add("EditValue", _bindingSource, "Component", true,
                                               DataSourceUpdateMode.OnPropertyChanged);

            totalCapExTextEdit.DataBindings.Add("EditValue", _bindingSource, "TotalCapEx", true,
                                                DataSourceUpdateMode.OnPropertyChanged);
            capitalAdditionTextEdit.DataBindings.Add("EditValue", _bindingSource, "CapitalAddition", true,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            expenseTextEdit.DataBindings.Add("EditValue", _bindingSource, "Expense");

            currentConditionTextEdit.DataBindings.Add("EditValue", _bindingSource, "CurrentCondition");

            treatmentSpiPopupEdit.DataBindings.Add("EditValue", _bindingSource, "NewCondition", true,
                                                   DataSourceUpdateMode.OnPropertyChanged);
            // NewPatternName is bound twice, here and to valuationPatternSelector at the end of
            // this method. A pattern chosen in the selector therefore reaches the SPI popup
            // through the record.
            treatmentSpiPopupEdit.DataBindings.Add("ValuationPattern", _bindingSource, "NewPatternName", true,
                                               DataSourceUpdateMode.OnPropertyChanged);

            treatmentDateDateEdit.DataBindings.Add("EditValue", _bindingSource, "TreatmentDate", true,
                                                   DataSourceUpdateMode.OnPropertyChanged);

            txtJobNo.DataBindings.Add("EditValue", _bindingSource, "TreatmentJobNo", true,
                                                  DataSourceUpdateMode.OnPropertyChanged);

            treatmentMdComboBox.DataBindings.Add("EditValue", _bindingSource, "TreatmentName", true,
                                                 DataSourceUpdateMode.OnPropertyChanged);
            treatmentTypeMdComboBox.DataBindings.Add("EditValue", _bindingSource, "TreatmentType", true,
                                                     DataSourceUpdateMode.OnPropertyChanged);

            currentNetworkMeasureTextEdit.DataBindings.Add("EditValue", _bindingSource, "CurrentNetworkMeasure");
            textEditDisposal.DataBindings.Add("EditValue", _bindingSource, "Disposal", true,
                                              DataSourceUpdateMode.OnPropertyChanged);
            finalNetworkMeasureButtonEdit.DataBindings.Add("EditValue", _bindingSource, "NewNetworkMeasure", true,
                                                           DataSourceUpdateMode.OnPropertyChanged);

            // A second binding on the same editor keeps it enabled only when the record says the
            // component uses a network measure.
            finalNetworkMeasureButtonEdit.DataBindings.Add("Enabled", _bindingSource, "ComponentUsesNetworkMeasure");

            //start of treatment values
            currentRVTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_RV");
            currentWDVTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_WDV");
            currentAccDepTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_AccDep");
            currentURRTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_URR");
            currentULTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_UL");
            currentDDTextEdit.DataBindings.Add("EditValue", _bindingSource, "AsOfTreatmentDate_DD");
            currentResidualPercentageTextEdit.DataBindings.Add("EditValue", _bindingSource,
                                                               "AsOfTreatmentDate_ResidualPercentage");
            currentResidualTextEdit.DataBindings.Add("EditValue", _bindingSource,
                                                     "AsOfTreatmentDate_Residual");
            currentDateBuilt.DataBindings.Add("EditValue", _bindingSource,
                                                     "DateBuilt",true);

            //proposed values
            proposedDateBuilt.DataBindings.Add("EditValue", _bindingSource,
                                                     "ProposedDateBuilt", true,
                                                     DataSourceUpdateMode.OnPropertyChanged);
            proposedRVTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedRV");
            propsedWDVTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedWDV");
            propsedAccDepTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedAccDep");
            propsedURRTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedURR");
            proposedULTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedUL", true,
                                                DataSourceUpdateMode.OnPropertyChanged);
            proposedDDTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedDD");
            proposedResidualPercentageTextEdit.DataBindings.Add("EditValue", _bindingSource,
                                                                "ProposedResidualPercentage", true,
                                                                DataSourceUpdateMode.OnPropertyChanged);
            proposedResidualTextEdit.DataBindings.Add("EditValue", _bindingSource, "ProposedResidual");

            //disposal calc
            textEditDisposalRV.DataBindings.Add("EditValue", _bindingSource, "DisposalRV");

            //disposal on WDV
            textEditDisposalWDV.DataBindings.Add("EditValue", _bindingSource, "DisposalWDV");
            textEditWDVDisposalPercentage.DataBindings.Add("EditValue", _bindingSource, "WdvDisposalPercentage", true,
                                                           DataSourceUpdateMode.OnPropertyChanged);

            assetIDTextEdit.DataBindings.Add("EditValue", _bindingSource, "AssetID");

            originalValuationPatternTextEdit.DataBindings.Add("EditValue", _bindingSource, "CurrentPatternName");
            valuationPatternSelector.DataBindings.Add("EditValue", _bindingSource, "NewPatternName", true,
                                               DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Recolours both the caption and the editor text of a layout item, so the item must
        /// already have a Control.
        /// </summary>
        private void setProposedLayoutItemUI(LayoutControlItem layoutItem)
        {
            layoutItem.AppearanceItemCaption.ForeColor = MDConstants.CalculatedFieldLabelColour;
            layoutItem.Control.ForeColor = MDConstants.CalculatedFieldTextColour;
        }

        /// <summary>
        /// Edits one metadata field by copying ProposedAssetRow into a fresh one-row table, showing
        /// CapitalWorkNewValueView on that row and, on save, copying the whole row back. It returns
        /// whether the dialog saved and the field's value afterwards. It throws if the field, or
        /// its combo collection, cannot be found.
        /// </summary>
        private UpdateValueResult ShowUpdateValueForm(string fieldType, string fieldName, CapitalWorkNewValueView.IsResultValid isResultValid)
        {
            var column = _assetCategoryMetadata.DataMetadata.GetFieldItem(fieldName);
            if (column == null)
            {
                throw new Exception("error occurred while searching field");
            }
            IComboBoxItemCollection comboBoxItemCollection = null;
            if (column.IsComboBoxField)
            {
                comboBoxItemCollection = ComboBoxItemCollectionManager.CollectionManager.GetItemsCollection(
                                                 column.ComboBoxCollectionIdentifier);
                if (comboBoxItemCollection == null)
                {
                    throw new Exception("error collection");
                }
            }

            
            var dataTable = _assetCategoryMetadata.DataMetadata.ToDataTable();

            var row = dataTable.NewRow();
            // The values array is sized to the metadata table. ProposedAssetRow's items are copied
            // by position, so an ItemArray longer than the table's columns makes CopyTo throw.
            var values = new object[dataTable.Columns.Count];

            _capitalWorkRecord.ProposedAssetRow.ItemArray.CopyTo(values, 0);

            row.ItemArray = values;

            dataTable.Rows.Add(row);
            // The view's only row, handed to the dialog as its editing target.
            var dr = dataTable.DefaultView[0];

            var editorRows = FieldItemGuiHelper.GetAllEditorRows(_assetCategoryMetadata, column, false,null);

            if (!editorRows.Any())
                throw new Exception("No able to generate rows");

            using (var newValueView = new CapitalWorkNewValueView(fieldType, dr, editorRows, column.RefName, _messageService,isResultValid))
            {

                bool isSaved = false;
                // Starts from the current value, so a cancelled dialog returns the field unchanged
                // with isSaved false.
                object value = _capitalWorkRecord.ProposedAssetRow[column.RefName];
                newValueView.StartPosition = FormStartPosition.CenterParent;
                newValueView.ShowDialog(this);
                if (newValueView.IsSave)
                {
                    isSaved = true;
                    values = new object[dataTable.Columns.Count];
                    newValueView.ResultDataRowView.Row.ItemArray.CopyTo(values, 0);
                    // The whole row is replaced, so any other field changed in the dialog also
                    // lands in ProposedAssetRow.
                    _capitalWorkRecord.ProposedAssetRow.ItemArray = values;
                    value = _capitalWorkRecord.ProposedAssetRow[column.RefName];
                }
                newValueView.Close();
                return new UpdateValueResult(isSaved, value);
            }
        }

        private bool isNewNetworkMeasureValid(object result)
        {
            var val = MDUtilities.ConvertToDouble(result, 0);
            // Inputs that convert to zero or below are rejected, for example 0 or -5.
            return val > 0;
        }

        /// <summary>
        /// Handles a requested radio switch and returns false to cancel it. For Existing Treatment
        /// it opens the presenter's picker and copies the chosen treatment into the editors. For
        /// New Treatment it clears the treatment fields.
        /// </summary>
        private bool ShowTreatmentSelectionDialogue()
        {
            var success = false;

            if (_requestedTreatmentIndex == 1) //use existing treatment selected
            {
                decimal totalCapExAmt;
                DateTime dt = DateTime.MinValue;

                // If the CapEx text does not parse, TryParse leaves totalCapExAmt at 0.
                decimal.TryParse(totalCapExTextEdit.EditValue.ToString(), out totalCapExAmt);

                if (treatmentDateDateEdit.EditValue != null)
                {
                    // dt stays at DateTime.MinValue when there is no date or parsing fails, and it
                    // is then passed to the picker as null.
                    DateTime.TryParse(treatmentDateDateEdit.EditValue.ToString(), out dt);
                }

                var treatment = _presenter.ShowTreatmentSelection(this, _assetCategoryMetadata.Identifier, dt == DateTime.MinValue ? (DateTime?)null : dt, totalCapExAmt);

                // A null result leaves success false, which makes the Changing handler cancel the
                // switch back to New Treatment.
                if (treatment != null)
                {
                    treatmentDateDateEdit.EditValue = treatment.TreatementDate;
                    treatmentMdComboBox.EditValue = treatment.TreatmentName;
                    treatmentTypeMdComboBox.EditValue = treatment.TreatmentType;
                    // Rounded to two decimals before display, for example 1234.567 becomes
                    // 1234.57.
                    totalCapExTextEdit.EditValue = Math.Round(treatment.ActualTreatmentCost, 2);
                    txtJobNo.EditValue = treatment.JobNumber;
                    proposedDateBuilt.EditValue = treatment.DateBuilt;
                    // The caption becomes, for example, "Existing Treatment (ID: 42)".
                    _existingTreatmentRadioGroupItem.Description = string.Format("{0} (ID: {1})", "Existing Treatment", treatment.TreatmentID);

                    if (!string.IsNullOrEmpty(treatment.ComponentName))
                    {
                        // Setting SelectedIndex raises EditValueChanged, which enables the SPI and
                        // network measure editors.
                        SetComponent(treatment.ComponentName);
                    }

                    // Set before the disposal block below, because SetCalculator reads
                    // capitalAdditionTextEdit and so uses this rounded amount.
                    capitalAdditionTextEdit.EditValue = Math.Round(treatment.CapitalAddition, 2);

                    if (!string.IsNullOrEmpty(treatment.PredictedValuationMatrix))
                    {
                        valuationPatternSelector.EditValue = treatment.PredictedValuationMatrix;
                    }

                    // Only positive predicted values replace what is already in the proposed
                    // residual percentage and useful life editors.
                    if (treatment.PredictedResidualPercentage > 0)
                    {
                        proposedResidualPercentageTextEdit.EditValue = treatment.PredictedResidualPercentage;
                    }

                    if (treatment.PredictedUsefulLife > 0)
                    {
                        proposedULTextEdit.EditValue = treatment.PredictedUsefulLife;
                    }

                    if (treatment.PredictedDisposalOption > 0)
                    {
                        // The stored integer is cast straight to DisposalOption, and the option is
                        // saved on the record so that later calculator dialogs preselect it.
                        var disposalOption = (DisposalOption)treatment.PredictedDisposalOption;
                        _capitalWorkRecord.SelectedDisposalOption = disposalOption;
                        var disposalCalculator = SetCalculator();
                        var returnedValue = disposalCalculator.CalculateDisposalPercentage(disposalOption, 0);

                        textEditDisposal.EditValue = returnedValue;
                        // Both the RV and the WDV disposal percentages receive the same calculated
                        // value.
                        textEditWDVDisposalPercentage.EditValue = returnedValue;
                    }

                    totalCapExTextEdit.Focus();
                    // Refreshes validation after all the programmatic edits above.
                    errorManager1.UpdateErrors();

                    success = true;
                }
            }
            else if (_requestedTreatmentIndex == 0) // new treatment
            {
                // Clears only the date, name, type and CapEx. Job number, component, capital
                // addition and the proposed values keep whatever the last existing treatment set.
                treatmentDateDateEdit.EditValue = null;
                treatmentMdComboBox.EditValue = null;
                treatmentTypeMdComboBox.EditValue = null;
                _existingTreatmentRadioGroupItem.Description = String.Format("{0}", "Existing Treatment");
                // CapEx is cleared through Text rather than EditValue.
                totalCapExTextEdit.Text = string.Empty;
                success = true;
            }

            return success;
        }

        /// <summary>
        /// Linear scan for the first item whose ComponentName or Description matches, ignoring case
        /// in the current culture. With no match the selection is left unchanged. The cast in the
        /// foreach relies on the constructor adding only ValuationComponentDescriptor items.
        /// </summary>
        private void SetComponent(string componentName)
        {
            var ndx = 0;
            foreach (ValuationComponentDescriptor item in componentComboBoxEdit.Properties.Items)
            {
                if (String.Equals(item.ComponentName, componentName, StringComparison.CurrentCultureIgnoreCase)
                    || String.Equals(item.Description, componentName, StringComparison.CurrentCultureIgnoreCase))
                {
                    componentComboBoxEdit.SelectedIndex = ndx;
                    break;
                }

                ndx++;
            }
        }

        /// <summary>
        /// Reads the current editor values rather than the record. A null capital addition counts
        /// as 0.
        /// </summary>
        private DisposalCapitalWorkViewModel SetViewModel()
        {
            var originalRv = MDUtilities.ConvertToDouble(currentRVTextEdit.EditValue);
            var originalResidualPer = MDUtilities.ConvertToDouble(currentResidualPercentageTextEdit.EditValue);
            var originalNetworkMeasure = MDUtilities.ConvertToDouble(currentNetworkMeasureTextEdit.EditValue);

            var capitalAmount = capitalAdditionTextEdit.EditValue != null
                                    ? MDUtilities.ConvertToDouble(capitalAdditionTextEdit.EditValue)
                                    : 0;

            return new DisposalCapitalWorkViewModel(originalRv, originalNetworkMeasure, originalResidualPer, capitalAmount);
        }

        /// <summary>
        /// Uses the same inputs as SetViewModel plus the current residual value, and feeds the
        /// automatic disposal calculation for an existing treatment.
        /// </summary>
        private DisposalPercentageCalculator SetCalculator()
        {
            var originalRv = MDUtilities.ConvertToDouble(currentRVTextEdit.EditValue);
            var originalResidualPer = MDUtilities.ConvertToDouble(currentResidualPercentageTextEdit.EditValue);
            var originalNetworkMeasure = MDUtilities.ConvertToDouble(currentNetworkMeasureTextEdit.EditValue);

            var capitalAmount = capitalAdditionTextEdit.EditValue != null
                                    ? MDUtilities.ConvertToDouble(capitalAdditionTextEdit.EditValue)
                                    : 0;

            var originalResidual = MDUtilities.ConvertToDouble(currentResidualTextEdit.EditValue);

            return new DisposalPercentageCalculator(originalRv, originalNetworkMeasure, originalResidualPer, capitalAmount, originalResidual);
        }

        private void buttonDisposalPercentageCalc_Click(object sender, EventArgs e)
        {
            if (errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }

            var viewModel = SetViewModel();

            var presenter = new DisposalPercentagePresenter(viewModel)
                                {SelectedDisposalOption = _capitalWorkRecord.SelectedDisposalOption};

            // Reset before the dialog, so closing it without a selection leaves the RV disposal
            // percentage at 0.
            textEditDisposal.EditValue = 0;
            using (var view = new DisposalPercentageCalculatorForm(presenter))
            {
                view.StartPosition = FormStartPosition.CenterParent;
                view.ShowDialog(this);

                if (presenter.IsSelected)
                {
                    _capitalWorkRecord.SelectedDisposalOption = presenter.SelectedDisposalOption;
                    textEditDisposal.EditValue = viewModel.DisposalPercentage;

                    // The WDV percentage is filled from the RV result only while it is empty or
                    // zero. A user override, for example 0.25, survives later recalculations.
                    var wdvDisposalPercentage = textEditWDVDisposalPercentage.EditValue != null
                                 ? MDUtilities.ConvertToDouble(textEditWDVDisposalPercentage.EditValue)
                                 : 0;

                    if (wdvDisposalPercentage == 0)
                    {

                        textEditWDVDisposalPercentage.EditValue = viewModel.DisposalPercentage;

                    }
                }

            }
        }

        private void buttonOverrideWDVPercentage_Click(object sender, EventArgs e)
        {
            if (errorManager1.HasErrors)
            {
                errorManager1.ShowErrorsWindow(this);
                return;
            }

            // The override dialog starts from the current WDV as of the treatment date, and only a
            // confirmed selection changes the WDV disposal percentage.
            var initialValue = MDUtilities.ConvertToDouble(currentWDVTextEdit.EditValue);
            var viewModel = new WDVDisposalPercentageViewModel(initialValue);
            var presenter = new WDVDisposalPercentagePresenter(viewModel);
            using (var view = new OverrideWDVDisposalPercentagaForm(presenter))
            {
                view.StartPosition = FormStartPosition.CenterParent;
                view.ShowDialog(this);

                if (presenter.IsSelected)
                {
                    textEditWDVDisposalPercentage.EditValue = viewModel.DisposalWdvPercentage;
                }

            }

        }

        /// <summary>
        /// Blanks the date display for null, for DateTime.MinValue, and for any non-DateTime value,
        /// which becomes a default DateTime equal to MinValue. Valid dates keep the editor's normal
        /// formatting.
        /// </summary>
        private void treatmentDateDateEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            object o = ((DevExpress.XtraEditors.BaseEdit)sender).EditValue;
            if (o == null)
            {
                e.DisplayText = string.Empty;
                return;
            }

            var value = o is DateTime ? (DateTime)o : new DateTime();

            if (value == DateTime.MinValue)
            {
                e.DisplayText = string.Empty;
                return;
            }
        }
    }
}
