/*
 * Shows a form's weighted-average calculations in a list and the weights of the selected one in a
 * grid, both routed through one EditWeightingDataContext. Choosing a list item sets the context's
 * WeightingCalculator, and the grid is bound to the context's Parameters, so edits in the grid go
 * straight into the context. OK ends any open cell edit, records whether the context had changes,
 * saves them and closes with DialogResult.OK; closing in any other way reverts them.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MyData.Components.Weighting.Views.EditWeightings;
using MyData.Components.XmlCalculations.Calculators;
using MyData.Metadata;

namespace MyData.Components.Weighting.Views.SelectWeightings
{
    /// <summary>
    /// The weightings of a form's weighted average calculations: pick a calculation by the field
    /// it calculates, then change the weight of each parameter (its share in percent is shown).
    /// OK saves the weights changed, Cancel reverts them; HasChanges tells whether any was saved.
    /// </summary>
    public class SelectWeightingForm : XtraForm
    {
        private readonly IDataMetadata _metadata;
        private readonly ListBox calculatorsList;
        private readonly DataGridView parametersGrid;
        /// <summary>
        /// Holds the calculator being edited and its parameter rows; the list and grid reach the
        /// weights only through it.
        /// </summary>
        private readonly EditWeightingDataContext dataContext = new EditWeightingDataContext();

        public SelectWeightingForm(IDataMetadata metadata)
        {
            _metadata = metadata;
            dataContext.Metadata = metadata;

            calculatorsList = new ListBox { Dock = DockStyle.Left, Width = 180, IntegralHeight = false, Name = "calculatorsList" };
            // Shows the metadata description of the field each calculator calculates instead of
            // the calculator object itself.
            calculatorsList.Format += (sender, e) => e.Value = _metadata.GetFieldItem(((WeigthedAverageCalculator)e.ListItem).ResultRef).Description;
            // Also fires when OnLoad sets the list's data source and the first item gets selected,
            // so a calculator is chosen without a click.
            calculatorsList.SelectedIndexChanged += delegate { dataContext.WeightingCalculator = (WeigthedAverageCalculator)calculatorsList.SelectedItem; };

            // Columns are declared by hand and bound by property name, since AutoGenerateColumns
            // is off; only Weight can be edited.
            parametersGrid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, AutoGenerateColumns = false, Name = "parametersGrid" };
            parametersGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "ParameterDescription", HeaderText = "Parameter", ReadOnly = true, Name = "ParameterDescription" });
            parametersGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Weight", HeaderText = "Weight", Name = "Weight" });
            parametersGrid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "WeightAsPercentage", HeaderText = "%", ReadOnly = true, Name = "WeightAsPercentage" });
            parametersGrid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "IsActive", HeaderText = "Active", ReadOnly = true, Name = "IsActive" });
            parametersGrid.DataSource = dataContext.Parameters;
            // Redraws the grid so the read-only columns, read again from the bound rows, show the
            // values that follow from the edited weight.
            parametersGrid.CellEndEdit += delegate { parametersGrid.Refresh(); };

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
            var cancelButton = new SimpleButton { Text = "Cancel", Name = "cancelButton", DialogResult = DialogResult.Cancel };
            var okButton = new SimpleButton { Text = "OK", Name = "okButton" };
            okButton.Click += delegate { save(); };
            buttons.Controls.Add(cancelButton);
            buttons.Controls.Add(okButton);

            Controls.Add(parametersGrid);
            // The Fill grid is added first so it takes the room the list and the buttons leave.
            Controls.Add(calculatorsList);
            Controls.Add(buttons);
            CancelButton = cancelButton;
            ClientSize = new Size(560, 320);
            Text = "Weightings";
        }

        /// <summary>
        /// Whether weights were changed and saved.
        /// </summary>
        public bool HasChanges { get; private set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only calculations whose calculator is a WeigthedAverageCalculator are listed, read
            // when the form loads.
            calculatorsList.DataSource = (from calc in _metadata.GetCalculationsByCalculatorType<WeigthedAverageCalculator>()
                                          select (WeigthedAverageCalculator)calc.GetCalculator()).ToList();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancel, Escape and the close box all leave DialogResult other than OK, so the
            // context's changes are reverted; save sets OK before closing.
            if (DialogResult != DialogResult.OK)
                dataContext.RevertChanges();
            base.OnFormClosing(e);
        }

        private void save()
        {
            // Commits a weight still being typed, so it is part of the save.
            parametersGrid.EndEdit();
            // Read before SaveChanges so it tells whether there was anything to save.
            HasChanges = dataContext.HasChanges;
            dataContext.SaveChanges();
            // Setting DialogResult on a modal form closes it, and OnFormClosing then sees OK and
            // reverts nothing.
            DialogResult = DialogResult.OK;
        }
    }
}
