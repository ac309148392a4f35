/*
 * Builds an asset search panel. Its inputs are copied into a shared search-info object and turned
 * into one SQL UNION query across asset category tables, and the filled data set is handed to
 * SearchResultReturn subscribers. InitializeData must run first: it stores the asset register and
 * database services, applies the Cysalix layout, creates the search-info object and fills the
 * category list. A search starts from the Search button or from Enter in any wired input. The
 * query uses only the columns each category table has. FillCustomerAddress and ResetSearchPanel
 * let the owning control preset or clear inputs.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MyData.Components.Component;
using MyData.Components.Services;
using DevExpress.XtraEditors;
using Cysalix.Common.ApplicationCustomization;
using Cysalix.Data.Database;
using MyData.GIS;
using MyData.MyWork.Entity.XPO;
using MyData.MyWork.Toolkit;

using MyData.Util;



#endregion

namespace MyData.MyWork.Modules.CallCenter.Controls
{
    public partial class AggregateSearchPanel : XtraUserControl
    {
        /// <summary>
        /// Occurs when [search result return].
        /// </summary>
        public delegate void SearchResultReturnHandler(DataSet resultDataSet, AggregateGenericAssetInfo searchInfo);

        /// <summary>
        /// Raised after each search with the result and the panel's own search-info instance. That
        /// instance is reused and reset on every search, so a subscriber that keeps it will see
        /// later searches' values.
        /// </summary>
        public event SearchResultReturnHandler SearchResultReturn;

        private IAssetRegisterService _assetRegisterService = null;

        private AggregateGenericAssetInfo _searchAssetInfo;

        private IApplicationResourceDescriptor _applicationResourceDescriptor;

        private IDatabaseService _databaseService = null;

        /// <summary>
        /// Only builds the controls. InitializeData must be called before any search, because the
        /// services and the search-info object are null until then.
        /// </summary>
        public AggregateSearchPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// get services instance
        /// </summary>
        public void InitializeData(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;

            _databaseService = databaseService;

            // The descriptor may be absent; in that case the Cysalix layout switch below is
            // skipped and the designer visibility stays.
            _applicationResourceDescriptor = AppToolKit.GetInstance().GetComponent("Cysalix.Common.ApplicationCustomization.IApplicationResourceDescriptor") as IApplicationResourceDescriptor;

            //Cysalix
            if (_applicationResourceDescriptor != null && _applicationResourceDescriptor.ReportCustomizationType == ReportCustomizationType.Cysalix)
            {
                // For the Cysalix customization, road name and suburb are hidden and road number
                // and link are shown in their place.
                roadNameLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(false);
                suburbLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(false);
                roadNumberLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(true);
                linkLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibilityConvertor.FromBoolean(true);
            }

            // One instance is created here and reused for every search.
            _searchAssetInfo = new AggregateGenericAssetInfo();

            SetCategoryComboBox();
        }

        /// <summary>
        /// Sets the category combo box.
        /// </summary>
        private void SetCategoryComboBox()
        {
            // Without the service the category list stays empty.
            if (_assetRegisterService == null)
            {
                return;
            }

            categoryComboBoxEdit.Properties.BeginUpdate();

            categoryComboBoxEdit.Properties.Items.AddRange(_assetRegisterService.GetAllAssetCategories().ToArray());

            if (categoryComboBoxEdit.Properties.Items.Count > 0)
            {
                // Setting -1 first means index 0 is assigned as a change even when it was already
                // selected.
                categoryComboBoxEdit.SelectedIndex = -1; categoryComboBoxEdit.SelectedIndex = 0;
            }

            categoryComboBoxEdit.Properties.EndUpdate();
        }

        // Methods
        /// <summary>
        /// Gets the search info.
        /// </summary>
        private void GetSearchInfo()
        {
            // Clears earlier values before every field is read again. Convert.ToString turns a
            // null EditValue into an empty string, and empty values are skipped when the WHERE
            // clause is built.
            _searchAssetInfo.ResetInfoData();

            _searchAssetInfo.AssetID = Convert.ToString(assetIDTextEdit.EditValue);
            _searchAssetInfo.AssetName = Convert.ToString(assetNameTextEdit.EditValue);
            _searchAssetInfo.AssetCategory = Convert.ToString(categoryComboBoxEdit.EditValue);
            _searchAssetInfo.Crossing = Convert.ToString(crossingTextEdit.EditValue);
            _searchAssetInfo.Locality = Convert.ToString(localityComboBoxEdit.EditValue);
            _searchAssetInfo.Location = Convert.ToString(locationTextEdit.EditValue);
            _searchAssetInfo.RoadName = Convert.ToString(roadNameTextEdit.EditValue);
            _searchAssetInfo.RoadNumber = Convert.ToString(roadNumberTextEdit.EditValue);
            _searchAssetInfo.Segment = Convert.ToString(segmentTextEdit.EditValue);
            _searchAssetInfo.Suburb = Convert.ToString(suburbComboBoxEdit.EditValue);
            _searchAssetInfo.Zone = Convert.ToString(zoneTextEdit.EditValue);
            _searchAssetInfo.Hierarchy = Convert.ToString(hierarchyTextEdit.EditValue);
            _searchAssetInfo.Link = Convert.ToString(linkTextEdit.EditValue);
        }

        private void searchSimpleButton_Click(object sender, EventArgs e)
        {
            GetSearchInfo();

            // The query runs synchronously on the UI thread before the event is raised.
            DataSet resultDataSet = PerformDataBaseSearch(_searchAssetInfo);

            if (SearchResultReturn != null)
            {
                SearchResultReturn(resultDataSet, _searchAssetInfo);
            }
        }

        /// <summary>
        /// Performs the data base search.
        /// </summary>
        /// <param name="searchInfo">The search info.</param>
        /// <returns></returns>
        private DataSet PerformDataBaseSearch(AggregateGenericAssetInfo searchInfo)
        {
            // An empty label means search every category. A label matching no category's display
            // name yields an empty array, so no query runs and an empty data set is returned.
            string assetCategoryLabel = searchInfo.AssetCategory;

            var assetCategories = string.IsNullOrEmpty(assetCategoryLabel) ? _assetRegisterService.GetAllAssetCategories().ToArray() : _assetRegisterService.GetAllAssetCategories().Where(m => m.UIMetadata.DisplayName == assetCategoryLabel).FirstOrDefault() == null ? new Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata[0] : (new Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata[] { _assetRegisterService.GetAllAssetCategories().Where(m => m.UIMetadata.DisplayName == assetCategoryLabel).FirstOrDefault() });

            StringBuilder sqlStringBuilder = new StringBuilder();

            AggregateCallCenterDataSet resultDataSet = new AggregateCallCenterDataSet();

            foreach (Components.AssetRegister.Data.Metadata.IAssetCategoryMetadata assetCategory in assetCategories)
            {
                var tableName = assetCategory.DataMetadata.TableName;

                // Only columns present in this table are selected or filtered on, so each category
                // table can have a different subset of the common fields.
                var currentTableColumns = MyWorkUtility.GetTableColumnNames(tableName, _databaseService);

                sqlStringBuilder.Append("SELECT ");
                sqlStringBuilder.Append("'" + tableName + "'"); sqlStringBuilder.Append("  As [category], ");
                // Single quotes in the display name are doubled so the label stays one SQL string
                // literal, for example O'Brien becomes 'O''Brien'.
                sqlStringBuilder.Append("'" + (assetCategory.UIMetadata.DisplayName ?? string.Empty).Replace("'", "''") + "'"); sqlStringBuilder.Append("  As [categorylabel], ");

                foreach (string commonField in AggregateGenericAssetInfo.COMMON_FIELD_LIST)
                {
                    if (currentTableColumns.Contains(commonField))
                    {
                        sqlStringBuilder.Append("[" + tableName + "].");
                        sqlStringBuilder.Append("[" + commonField + "]"); sqlStringBuilder.Append(", ");
                    }
                }

                //Add a pseudo column here to avoid no 'roadNumber' column in Sewerage which cause error in wpf and windows call center searching.
                if (tableName == "Sewerage")
                {
                    sqlStringBuilder.Append("'N\\A' AS [roadNumber], ");
                }

                // Drops the trailing ", " after the last selected column. The categorylabel part
                // always ends with ", ", so there is always something to trim.
                sqlStringBuilder.Remove(sqlStringBuilder.Length - 2, 2);

                sqlStringBuilder.Append(" FROM "); sqlStringBuilder.Append(tableName); sqlStringBuilder.Append(" WHERE ");

                bool isPropertyUsed = false;

                // Each non-empty value whose key is a column of this table, apart from the
                // category field, adds a LIKE '%value%' condition. Conditions are joined with AND.
                foreach (var propertyCell in searchInfo.PropertyFieldNameCollection)
                {
                    if (currentTableColumns.Contains(propertyCell.Key) && propertyCell.Key != AggregateGenericAssetInfo.ASSET_CATEGORY_FIELD && !string.IsNullOrEmpty(propertyCell.Value))
                    {
                        sqlStringBuilder.AppendFormat("([{0}].[", tableName); sqlStringBuilder.Append(propertyCell.Key); sqlStringBuilder.Append("] LIKE '%"); sqlStringBuilder.Append(MDUtilities.EscapeSQLParameter(propertyCell.Value)); sqlStringBuilder.Append("%')");
                        sqlStringBuilder.Append(" AND ");
                        isPropertyUsed = true;
                    }
                }

                if (isPropertyUsed)
                {
                    // Removes "AND " from the trailing " AND ", leaving a space before " Union ".
                    sqlStringBuilder.Remove(sqlStringBuilder.Length - 4, 4);
                }
                else
                {
                    // With no conditions, removes all of " WHERE " except one space, so this
                    // table's branch returns every row.
                    sqlStringBuilder.Remove(sqlStringBuilder.Length - 6, 6);
                }

                // Each category table adds one SELECT branch. For example, two categories give
                // "SELECT ... FROM A WHERE ... Union SELECT ... FROM B ...".
                sqlStringBuilder.Append(" Union ");
            }

            // The builder is empty only when the category array was empty.
            if (sqlStringBuilder.Length == 0)
            {
                return resultDataSet;
            }

            // Strips the trailing " Union " (seven characters) and ends the statement. With no
            // categories to search, the empty result set has already been returned above.
            sqlStringBuilder.Remove(sqlStringBuilder.Length - 7, 7); sqlStringBuilder.Append(";");

            using (DbConnection dataBaseConnection = _databaseService.CreateConnection())
            {
                dataBaseConnection.Open();

                using (DbCommand dataBaseCommand = dataBaseConnection.CreateCommand())
                {
                    dataBaseCommand.CommandText = sqlStringBuilder.ToString();

                    DbDataAdapter adapter = _databaseService.CreateDataAdapter();
                    adapter.SelectCommand = dataBaseCommand;

                    // Every UNION branch's rows go into the one GenericAssetDataTable, with the
                    // category and categorylabel columns showing each row's source table.
                    adapter.Fill(resultDataSet.GenericAssetDataTable);
                }
            }

            return resultDataSet;
        }

        /// <summary>
        /// Wired to KeyUp on each input except hierarchy and link, so pressing Enter in any of them
        /// runs the same search as the button.
        /// </summary>
        private void doSearch(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                searchSimpleButton_Click(sender, new EventArgs());
            }
        }

        /// <summary>
        /// Home address fields are used when the home street name is non-empty. Otherwise the
        /// business street and suburb are copied, even if they are empty. A null customer leaves
        /// the inputs unchanged.
        /// </summary>
        internal void FillCustomerAddress(Customer customer)
        {
            if (customer == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(customer.HomeStreetName))
            {

                roadNameTextEdit.EditValue = customer.HomeStreetName;

                suburbComboBoxEdit.EditValue = customer.HomeSuburb;

                return;

            }
            else
            {

                roadNameTextEdit.EditValue = customer.BusinessStreetName;

                suburbComboBoxEdit.EditValue = customer.BusinessSuburb;

                return;
            }
        }

        /// <summary>
        /// Clears only category, asset name, asset ID, segment, road name and suburb, then selects
        /// the first category again. The other inputs keep their values.
        /// </summary>
        internal void ResetSearchPanel()
        {
            categoryComboBoxEdit.SelectedIndex = -1;
            assetNameTextEdit.EditValue = null;
            assetIDTextEdit.EditValue = null;
            segmentTextEdit.EditValue = null;
            roadNameTextEdit.EditValue = null;
            suburbComboBoxEdit.EditValue = null;
            categoryComboBoxEdit.SelectedIndex = 0;
        }
    }
}
