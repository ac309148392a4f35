using System.Windows.Forms;
using Cysalix.Controls.Toolkit;
using Cysalix.Data.Entity.Validation.VABValidators;
using Cysalix.ExcelToolkit;

namespace MyData.Core.BulkAssetIDChange.SelectSource
{
    /// <summary>
    /// 
    /// </summary>
    public class SelectSourceDataContext : BaseViewDataWrapper
    {
        /// <summary>
        /// 
        /// </summary>
        private readonly SelectSourceUserControl _view;
        /// <summary>
        /// Instantiates the <see cref="SelectSourceDataContext"/>.
        /// </summary>
        public SelectSourceDataContext(SelectSourceUserControl view)
        {
            _view = view;
        }
        private string _filePath;
        /// <summary>
        /// Gets or sets the file path.
        /// </summary>
        /// <value>The file path.</value>
        [NotEmptyValidator(Ruleset = "FilePath")]
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                // Each new path opens the workbook at once to list its worksheets, so an invalid
                // path surfaces here in the property setter.
                OnFilePathChanged();
            }
        }
        /// <summary>
        /// Called when [file path changed].
        /// </summary>
        private void OnFilePathChanged()
        {
            FirePropertyChanged("FilePath");

            // Any earlier worksheet choice is cleared by the view when the new list is loaded.
            string[] availableWorksheetNames;
            try
            {
                availableWorksheetNames = GetAvailableWorksheet();
            }
            catch
            {
                _view.SetAvailableWorksheet(new string[0]);
                Worksheet = null;
                throw;
            }
            _view.SetAvailableWorksheet(availableWorksheetNames);
        }
        private string _worksheet;
        /// <summary>
        /// Gets or sets the worksheet.
        /// </summary>
        /// <value>The worksheet.</value>
        [NotEmptyValidator(Ruleset = "Worksheet")]
        public string Worksheet
        {
            get { return _worksheet; }
            set
            {
                _worksheet = value;
                OnWorksheetChanged();
            }
        }
        /// <summary>
        /// Called when [worksheet changed].
        /// </summary>
        private void OnWorksheetChanged()
        {
            FirePropertyChanged("Worksheet");
        }
        /// <summary>
        /// Gets the available worksheet.
        /// </summary>
        /// <returns></returns>
        private string[] GetAvailableWorksheet()
        {
            // The automation manager is disposed right after the names are read, so the workbook
            // is not kept open.
            using (ExcelAutomationManager excelAutomationManager = new ExcelAutomationManager(FilePath))
            {
                return excelAutomationManager.GetWorksheetNamesNative();
            }
        }
    }
}
