/*
 * Lets the user enter an indexation value for each valuation component of every asset category,
 * and turns those entries into an IndexationDataSet. The service constructor builds an
 * IndexationData array with one entry per category/component pair, each at 0 for the current
 * financial year, and binds it to the grid. The Apply button overwrites every entry with one typed
 * value. GetIndexationDataSet loads the stored rows for the current year and merges the array into
 * them, adding missing rows and updating existing ones.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetRegister;
using MyData.Components.Services;
using MyData.Data;

namespace MyData.Components.ValuationPeriod.Close2.Indexation
{
    public partial class IndexationControl : XtraUserControl
    {
        #region Variables

        private IndexationData[] DataSource;

        #endregion


        #region Constructor

        /// <summary>
        /// Sets an empty array before InitializeComponent, so DataSource is not null even when the
        /// control is built without a service.
        /// </summary>
        public IndexationControl()
        {
            DataSource = new IndexationData[0];
            InitializeComponent();
        }

        public IndexationControl(IAssetRegisterService assetRegisterService) : this()
        {
            var data = new List<IndexationData>();
            int cfID = FinancialYearHelper.Instance.CurrentFinancialYear;

            // We need all components from all template libraries
            foreach (var assetCategory in assetRegisterService.GetAllAssetCategories())
            {
                var id = assetCategory.Identifier;
                var displayName = assetCategory.UIMetadata.DisplayName;
                foreach (ValuationComponentDescriptor component in assetCategory.ValuationOutputs)
                {
                    var componentName = component.ComponentName;
                    var componentDescription = component.Description;
                    // Each entry starts at 0 and stored values are not read here, so
                    // GetIndexationDataSet later writes these values over the saved ones.
                    var indexationData = new IndexationData(id, displayName, componentName, componentDescription, 0, cfID);

                    data.Add(indexationData);
                }
            }

            DataSource = data.ToArray();
            IndexationGridControl.BeginUpdate();
            IndexationGridControl.DataSource = DataSource;
            IndexationGridControl.EndUpdate();

            // Groups are expanded when the control becomes visible, since the grid groups its rows
            // by category.
            VisibleChanged += IndexationControl_VisibleChanged;
        }

        void IndexationControl_VisibleChanged(object sender, EventArgs e)
        {
            IndexationGridView.ExpandAllGroups();
        }

        #endregion


        public IndexationDataSet GetIndexationDataSet(IDatabaseService objectFactory)
        {
            var dataset = new IndexationDataSet(MDDataTableHelper.DefaultCreator.Instance, objectFactory);
            string selectStatement = "Select * from [dbo].[Indexation] where [financialYear] = @financialYear";
	
       
                var myCommand = new SqlDataAdapter(selectStatement, objectFactory.ConnectionString);
                // The year is passed as a SQL parameter, and the adapter fills the table named
                // Indexation in the dataset.
                myCommand.SelectCommand.Parameters.AddWithValue("@financialYear", FinancialYearHelper.Instance.CurrentFinancialYear);
                 myCommand.Fill(dataset, "Indexation");

            dataset.UpdateDataSet();
            // Find the rows of indexataion for current CF (a plain view of the table: LINQ's AsDataView is not there under Mono)
            var indexationView = new DataView(dataset.Indexation, "FinancialYear = " + FinancialYearHelper.Instance.CurrentFinancialYear,
                "categoryIdentifier, componentIdentifier, FinancialYear", DataViewRowState.CurrentRows);
            
            // Go through the indexation data and merge them into the dataset
            foreach (var row in DataSource)
            {
                // It should be a unique row
                var foundRows = indexationView.FindRows(new object[] { row.AssetCategoryIdentifier, row.ComponentIdentifier, row.FinancialYear });

                // FindRows matches the key against the view's sort columns in order (category,
                // component, year), so the array must keep that order; no match means the pair has
                // no stored row yet.
                if (foundRows == null || foundRows.Count() == 0)    // New row
                {
                    var indexationRow = dataset.Tables[0].NewRow();
                    indexationRow["categoryIdentifier"] = row.AssetCategoryIdentifier;
                    indexationRow["componentIdentifier"] = row.ComponentIdentifier;
                    indexationRow["indexationValue"] = row.IndexationValue;
                    indexationRow["FinancialYear"] = row.FinancialYear;

                    dataset.Tables[0].Rows.Add(indexationRow);
                }
                else
                {
                    // Unexpected behaviour!
                    if (foundRows.Count() > 1)
                    {
                        // More than one stored row for the same category, component and year stops
                        // the merge with an exception.
                        throw new Exception("Invalid indexation data");
                    }

                    // Only need to update the indexation value
                    foundRows[0].BeginEdit();
                    foundRows[0]["indexationValue"] = row.IndexationValue;
                    foundRows[0].EndEdit();
                }
            }
               

            return dataset;
        }

        private void ApplyBtn_Click(object sender, EventArgs e)
        {
            string valueText = IndexationValueTB.Text;
            
            // An empty box does nothing; otherwise the user must confirm before every entry is
            // overwritten.
            if (!string.IsNullOrEmpty(valueText))
            {
                DialogResult result = MessageBox.Show(
                   "This will override all the existing indexation values. Continue?", 
                   "Confirm",
                   MessageBoxButtons.YesNo, 
                   MessageBoxIcon.Warning);
	
                if (result == DialogResult.Yes)
                {

                // double.Parse uses the current culture and accepts thousands separators, so
                // masked text such as 1,234.50 parses in cultures where the comma is the group
                // separator.
                double value = double.Parse(valueText);

                foreach (var row in DataSource)
                {
                    row.IndexationValue = value;
                }

                // The entries were changed in place, so the view re-reads the array, and the
                // category groups are expanded again.
                IndexationGridView.RefreshData();
                IndexationGridView.ExpandAllGroups();
                }
            }
        
        }
    }
}
