/*
 * Holds the Excel file path and worksheet chosen on the select-source screen, and keeps the view's
 * worksheet list in step with the path. Setting FilePath raises a property change, opens the
 * workbook to read its worksheet names and pushes those names to the view. The two
 * NotEmptyValidator rulesets let each value be checked on its own.
 */
using System.Data.OleDb;
using Cysalix.Data.Entity.Validation.VABValidators;
using Cysalix.ExcelToolkit;
using MyData.Components.AssetRegister.Data;
using Cysalix.Controls.Toolkit;
using MyData.Data;

namespace MyData.Core.BulkDelete.SelectSource
{
    internal class SelectSourceDataContext : BaseViewDataWrapper
    {
        private readonly SelectSourceUserControl view;
        
        private string filePath;
        private string worksheet;
        
        public SelectSourceDataContext(SelectSourceUserControl view)
        {
            this.view = view;
        }

        [NotEmptyValidator(Ruleset="FilePath")]
        public string FilePath
        {
            get { return this.filePath; }
            set
            {
                this.filePath = value;
                this.onFilePathChanged();
            }
        }

        /// <summary>
        /// If reading the workbook fails, the view's list is emptied and Worksheet is set to null,
        /// which raises its own change, before the exception is rethrown to whatever set FilePath.
        /// </summary>
        private void onFilePathChanged()
        {
            this.FirePropertyChanged("FilePath");

            string[] worksheetNames;
            try
            {
                worksheetNames = this.getAvailableWorksheet();
            }
            catch
            {
                this.view.SetAvailableWorksheet(new string[0]);
                this.Worksheet = null;
                throw;
            }
            this.view.SetAvailableWorksheet(worksheetNames);
        }

        [NotEmptyValidator(Ruleset = "Worksheet")]
        public string Worksheet
        {
            get { return this.worksheet; }
            set
            {
                this.worksheet = value;
                this.onWorksheetChanged();
            }
        }

        private void onWorksheetChanged()
        {
            this.FirePropertyChanged("Worksheet");
        }

        /// <summary>
        /// Opens the file at FilePath through ExcelAutomationManager and disposes it once the names
        /// are read.
        /// </summary>
        private string[] getAvailableWorksheet()
        {
            using (ExcelAutomationManager excel = new ExcelAutomationManager(this.FilePath))
            {
                string[] worksheetNames = excel.GetWorksheetNamesNative();
                return worksheetNames;
            }            
        }
    }
}
