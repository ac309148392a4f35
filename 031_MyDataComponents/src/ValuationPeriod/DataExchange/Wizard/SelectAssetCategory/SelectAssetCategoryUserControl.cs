/*
 * Shows the chosen year and balance phase, and lists the asset categories that have valuation
 * components, with the first one selected. SetServices must run before LoadData. Each call to
 * LoadData reads the categories from the asset register service again and rebuilds the list.
 */
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.Services;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.Data;
using MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectFinancialYear;

namespace MyData.Components.ValuationPeriod.DataExchange.Wizard.SelectAssetCategory
{
    /// <summary>
    /// The closing balance wizard's category page: the categories with valuation components, by
    /// label, one of which receives the balances of the year chosen before.
    /// </summary>
    public class SelectAssetCategoryUserControl : XtraUserControl
    {
        private readonly LabelControl yearLabel;
        private readonly ListBox categoryList;
        private IAssetRegisterService _assetRegisterService;

        public SelectAssetCategoryUserControl()
        {
            yearLabel = new LabelControl { Dock = DockStyle.Top, Name = "yearLabel" };
            // Items are AssetCategory objects, shown by their Label property.
            categoryList = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false, DisplayMember = "Label", Name = "categoryList" };
            // The fill list is added before the top label so the label docks first and the list
            // takes the remaining space.
            Controls.Add(categoryList);
            Controls.Add(yearLabel);
        }

        public void SetServices(IAssetRegisterService assetRegisterService, IDatabaseService databaseService)
        {
            _assetRegisterService = assetRegisterService;
        }

        internal void LoadData(int financialYear, ClosingFinancialYearBalanceType closingFinancialYearBalanceType)
        {
            // Only the pre-revaluation phase reads before; any other value reads after.
            yearLabel.Text = string.Format("Closing balance of {0} ({1} the revaluation adjustments)", financialYear,
                closingFinancialYearBalanceType == ClosingFinancialYearBalanceType.PreRevaluationAdjustmentPhase ? "before" : "after");
            categoryList.Items.Clear();
            foreach (var category in _assetRegisterService.GetAllAssetCategories().Where(c => c.ValuationOutputs.Any()))
                categoryList.Items.Add(new AssetCategory(category));
            // Selecting the first entry means a choice exists whenever there is a category; with
            // none, the selection stays empty.
            if (categoryList.Items.Count > 0)
                categoryList.SelectedIndex = 0;
        }

        public AssetCategory SelectedAssetCategory
        {
            // Null when no category is selected.
            get { return (AssetCategory)categoryList.SelectedItem; }
        }
    }
}
