using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MyData.Components.Services;

namespace MyData.Components.ExportDataDictionary
{
    /// <summary>
    /// Presenter for exporting a data dictionary of the asset categories to an Excel file.
    /// </summary>
    public interface IExportDataDictionaryPresenter
    {
        /// <summary>
        /// Field names mapped to whether each field is included by default.
        /// </summary>
        Dictionary<string, bool> DefaultFields
        {
            get; 
            set;
        }

        /// <summary>
        /// The same kind of map, used for asset index fields.
        /// </summary>
        Dictionary<string, bool> AssetIndexDefaultFields 
        {
            get;
            set;
        }

        IAssetRegisterService AssetRegisterService { get; }
        IMessageService MessageService { get; }
        /// <summary>
        /// Target Excel file, checked by HasValidFileName and removed by DeleteExistingFile before
        /// overwriting.
        /// </summary>
        string ExportFileName
        {
            get;
            set;
        }

        /// <summary>
        /// Opens the export dialog over the given parent window.
        /// </summary>
        void LoadUIDialog(IWin32Window parent);

        /// <summary>
        /// Process all Asset Categories.
        /// </summary>
        /// <returns>A List of DataTable to export.</returns>
        List<DataTable> ProcessAllAssetCategories(ExportDataDictionaryPresenter.ExportDataDictionaryOptions exportOptions);

        /// <summary>
        /// Exports the contents of the DataSource into an Excel File.
        /// </summary>
        /// <param name="savedData">The dataset of all values to save into an Excel File.</param>
        void ExportToExcelFile(DataSet savedData);

        /// <summary>
        /// Deletes the existing Excel file to overwrite the new one.
        /// </summary>
        void DeleteExistingFile();

        /// <summary>
        /// Checks whether the Excel File Name is valid.
        /// </summary>
        bool HasValidFileName();
    }
}
