using System.Collections.Generic;
using System.Data;
using MyData.Components.AssetRegister.Data.Metadata;
using System.Windows.Forms;

namespace MyData.Components.CustomReport 
{
    /// <summary>
    /// The kind of data set a custom report is built from.  
    /// </summary>
    public enum CustomReportDataSetType
    {
        /// <summary>
        /// Main Category Search Result view mode, first 1000 search records only.  
        /// </summary>
        AllAssets,

        /// <summary>
        /// Custom report of this type retrieve all attribute fields 
        /// of the <see cref="CategoryMetadata"/> for selected Asset.  
        /// </summary>
        SelectedAssets,

        /// <summary>
        /// Current record data view search result of the current asset category.
        /// <para> 
        /// Only retrieve the search data attribute fields of each record
        /// from <see cref="ReportingDataSet"/>.
        /// </para>
        /// <para>
        /// Also retrieve photos assigned to the seleted Asset from Asset_Photo table in MyData database.  
        /// </para>
        /// </summary>
        CurrentRecord,
    }

    /// <summary>
    /// Presenter for picking a report template, building its data set and previewing it.
    /// </summary>
    public interface ICustomReportGeneratePresenter
    {
        /// <summary>
        /// Categories that can be reported on.
        /// </summary>
        IEnumerable<IAssetCategoryMetadata> ReportCategoryList { get; }

        Services.IMessageService MessageService { get; }

        /// <summary>
        /// True, only if the current record is populated after search.  
        /// </summary>
        bool HaveCurrentRecord { get; }

        ///<summary>
        ///  The current asset category metadata.
        ///</summary>
        IAssetCategoryMetadata CategoryMetadata { get; }

        /// <summary>
        /// Display dialogue for user to select the layout of the report.  
        /// </summary>
        /// <param name="parentForm">The parent window.</param>
        void ShowReportTemplateSelectionDialogue(IWin32Window parentForm);

        /// <summary>
        /// Checks whether the given report template is valid.
        /// </summary>
        bool IsValidReportTemplate(string assetCategory, string filename, bool checkExtention = false, bool isPathSpecified = false);

        /// <summary>
        /// This will return the full path for displaying reports for each category.  
        /// </summary>
        string GetPath(string assetCategoryName, string filename);

        /// <summary>
        /// Get the list of files in the given directory even without search pattern
        /// </summary>
        /// <param name="path">Search path for the file list</param>
        /// <returns>A list of file names</returns>
        string[] GetFileList(string path);

        /// <summary>
        /// Copy the file to the directory of the given asset category
        /// </summary>
        /// <param name="path">Source path, file name is included</param>
        /// <param name="assetCategoryName">The asset category of the destination directory</param>
        void CopyToDirectory(string path, string assetCategoryName);

        /// <summary>
        /// Check if the selected record from search view is valid.  
        /// </summary>
        bool IsValidToSelectFromSearchRecords(IAssetCategoryMetadata assetCategory);

        /// <summary>
        /// Display preview of selected report to be generated.  
        /// </summary>
        void PreviewReport(string assetCategory, string filename, DataSet reportDataSource);

        /// <summary>
        /// Return a <see cref="ReportingDataSet"/> object for report generation.  
        /// </summary>
        DataSet GetDataSet(CustomReportDataSetType customReportDataSetType, IAssetCategoryMetadata assetCategory, bool includePhoto, bool includeMdList, bool includeDisposalInfo);

        /// <summary>
        /// Returns whether the given category is one this presenter reports on.
        /// </summary>
        bool BelongsToCategory(string assetCategory);
    }
}
