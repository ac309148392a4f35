/*
 * Lists one combination per combination calculation in the form metadata, opens a modal editor for
 * the one picked, and runs the import wizard for combination states. The list is filled on load
 * from DataMetadata, so the metadata must be set before the form is shown; each entry displays the
 * mapper's Description. Callers use SetCombinationMappers to fill the list,
 * ShowEditCombinationMappingForm to open the editor and SetAllowDataExchange to switch Import on
 * or off.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.ImportPreviews;
using Cysalix.Controls.DataExchange.Wizards;
using DevExpress.XtraEditors;
using MyData.Components.Combinations.Data;
using MyData.Components.Combinations.DataExchange;
using MyData.Components.Combinations.Views.EditMDCombination;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Util.DataExchange;

namespace MyData.Components.Combinations.Views.SelectMDCombination
{
    /// <summary>
    /// The combinations of a form (its combination calculations, by the field each calculates):
    /// Edit opens the selected one's states in the combination editor; Import reads combination
    /// states from a spreadsheet.
    /// </summary>
    public class SelectMDCombinationForm : XtraForm, ISelectXmlCombinationView
    {
        private readonly ListBox combinationsList;
        private readonly SimpleButton importButton;

        public SelectMDCombinationForm()
        {
            combinationsList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Description", Name = "combinationsList" };
            combinationsList.DoubleClick += delegate { editSelected(); };
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.Add(button("Edit", "editButton", delegate { editSelected(); }));
            importButton = button("Import", "importButton", delegate { import(); });
            buttons.Controls.Add(importButton);
            var closeButton = button("Close", "closeButton", delegate { Close(); });
            buttons.Controls.Add(closeButton);
            Controls.Add(combinationsList);
            Controls.Add(buttons);
            // Pressing Escape closes the form through the Close button.
            CancelButton = closeButton;
            ClientSize = new Size(460, 320);
            StartPosition = FormStartPosition.CenterParent;
            Text = "Combinations";
        }

        private static SimpleButton button(string text, string name, EventHandler click)
        {
            var result = new SimpleButton { Text = text, Name = name };
            result.Click += click;
            return result;
        }

        /// <summary>
        /// The form acts as its own parent form for the view's callers.
        /// </summary>
        Form ISelectXmlCombinationView.ParentForm
        {
            get { return this; }
        }

        public MyData.Metadata.IDataMetadata DataMetadata { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Without metadata, the list stays empty.
            if (DataMetadata == null) return;
            // Each calculator's form name, result field and parameter fields become one
            // MDCombination. The cast requires every such calculation to return a
            // CombinationCalculator.
            SetCombinationMappers((from calc in DataMetadata.GetCalculationsByCalculatorType<CombinationCalculator>()
                                   let calculator = (CombinationCalculator)calc.GetCalculator()
                                   select (ICombinationMapper)new MDCombination(calculator.FormName, calculator.ResultFieldItem, calculator.ParamFieldItems)).ToList());
        }

        public void SetCombinationMappers(IEnumerable<ICombinationMapper> combinationMappers)
        {
            // The mappers are copied into a list, so the binding has a fixed collection to show.
            combinationsList.DataSource = combinationMappers.ToList();
        }

        public void ShowEditCombinationMappingForm(ICombinationMapper mapper)
        {
            // The editor is modal and is disposed as soon as it closes.
            using (var form = new EditMDCombinationForm())
            {
                form.CombinationMapper = mapper;
                form.ShowDialog(this);
            }
        }

        public void SetAllowDataExchange(bool enabled)
        {
            importButton.Enabled = enabled;
        }

        private void editSelected()
        {
            var mapper = combinationsList.SelectedItem as ICombinationMapper;
            // With no selection, nothing happens.
            if (mapper != null) ShowEditCombinationMappingForm(mapper);
        }

        private void import()
        {
            var strategy = new ImportStrategy();
            // Preview windows are owned by this form.
            strategy.PreviewProvider = new DefaultImportPreviewFormProvider(this);
            new GenericImportWizard(strategy, new MDWizardOptions()).Run(this);
        }
    }
}
