/*
 * Lets the user pick an Excel file through a read-only button edit and turns the chosen path into
 * an ExportStrategy. GetStrategy caches the strategy and rebuilds it only when RequireNewStrategy
 * sees that the path has changed. If a strategy already exists, choosing another file first asks
 * for confirmation, because mappings may be lost. Validation requires a non-blank path and runs
 * only when it is called explicitly.
 */
using System;
using System.Windows.Forms;
using Cysalix.Common;
using Cysalix.DataExchange.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using Cysalix.ExcelToolkit.DataExchange;
using Cysalix.Common.Text;

namespace Cysalix.Controls.DataExchange.Providers.Excel
{
    public partial class ExcelSourceUserControl : SourceUserControlBase
    {
        /// <summary>
        /// The dialog filter is written as display-text and pattern pairs separated by '|'; the
        /// first entry accepts all three extensions.
        /// </summary>
        private const string supportedFiles = "All Supported Excel Files|*.xlsx;*.xls;*.xlsm|Excel Files|*.xlsx|Excel 97-2003 Files|*.xls|Excel Macro Enabled Files|*.xlsm";

        public ExcelSourceUserControl()
        {
            this.InitializeComponent();
            this.openFileDialog1.Filter = ExcelSourceUserControl.supportedFiles;
        }
        
        /// <summary>
        /// This stays null until GetStrategy first runs; its FilePath is compared with the text box
        /// to decide whether to rebuild.
        /// </summary>
        ExportStrategy exportStrategy;
        
        private void filepathTB_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The warning appears only once a strategy has been built, and answering No leaves the
            // path unchanged.
            if (exportStrategy != null)
            {
                var result = XtraMessageBox.Show(this, "This action could cause all the mappings to be lost. Are you sure you want to continue?", "Important", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (result == DialogResult.No)
                    return;
            }

            if (openFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            // Setting Text raises EditValueChanged, which validates the path again.
            filepathTB.Text = this.openFileDialog1.FileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override bool ValidateInputs()
        {
            return this.dxValidationProvider1.Validate();
        }

        public override IDataContainerExchangeStrategy GetStrategy()
        {
            if (RequireNewStrategy())
            {
                // The new instance replaces the cached one, so later calls return it until the
                // path changes again.
                this.exportStrategy = new ExportStrategy(filepathTB.Text, true);
            }
            return this.exportStrategy;
        }

        public override bool RequireNewStrategy()
        {
            if (this.exportStrategy == null)
                return true;

            string oldPath = this.exportStrategy.FilePath;
            string newPath = filepathTB.Text;
            // With no strategy the result is true. If the path went from a.xlsx to b.xlsx, it is
            // true and a rebuild follows; the same path returns false and the cached strategy is
            // reused.
            return !StringHelper.IsEqual(oldPath, newPath);
        }

        public override string GetDescription()
        {
            return "Select the Excel file to import from";
        }

        public override string GetSummaryText()
        {
            return "Select Excel file";
        }

        private void filepathTB_EditValueChanged(object sender, EventArgs e)
        {
            // The designer sets the provider to manual mode, so the check runs only here and in
            // ValidateInputs.
            dxValidationProvider1.Validate((Control)sender);
        }
    }
}
