using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cysalix.Data.Database;
using DevExpress.XtraEditors;
using MyData.Components.AssetDisposal;
using MyData.Components.AssetRegister;
using MyData.Components.AssetRegister.Data.Metadata;

namespace MyData.Components.ValuationPeriod
{
    /// <summary>
    /// Shown after the pre-revaluation (close 1) archive: the assets of the categories given whose
    /// valuation components need an opening balance for the current financial year but have none
    /// (they were acquired and valued before the year began and are not disposed of before it),
    /// a row an asset and component. Their balances are brought in by the closing balance import
    /// of the previous year.
    /// </summary>
    public class MissingOpeningBalance : XtraForm
    {
        /// <summary>
        /// One valuation component of one asset without its opening balance.
        /// </summary>
        public class Entry
        {
            public string Category { get; set; }
            public string AssetID { get; set; }
            public int UniqueID { get; set; }
            public string Component { get; set; }
        }

        private readonly List<Entry> entries;

        public MissingOpeningBalance(IEnumerable<IAssetCategoryMetadata> categories, IDatabaseService databaseService)
        {
            var endDate = FinancialYearHelper.Instance.CurrentEndDate;
            entries = new List<Entry>();
            using (var disposalManager = new AssetDisposalManager(databaseService))
            {
                foreach (var category in (categories ?? Enumerable.Empty<IAssetCategoryMetadata>()).Distinct())
                {
                    disposalManager.LoadData(new[] { category.Identifier });
                    entries.AddRange(Find(category, endDate, disposalManager, databaseService));
                    disposalManager.ClearCache();
                }
            }

            Text = "Missing Opening Balance";
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(640, 360);

            var message = new Label
            {
                Dock = DockStyle.Top,
                Height = 48,
                Padding = new Padding(6),
                Name = "messageLabel",
                Text = string.Format("The following assets have no opening balance for the {0} financial year. Import the closing balances of the {1} financial year for them.",
                                     FinancialYearHelper.Instance.GetFinancialYear(endDate), FinancialYearHelper.Instance.GetFinancialYear(endDate) - 1),
            };
            var grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, ReadOnly = true,
                RowHeadersVisible = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, Name = "missingGrid",
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            grid.DataSource = entries;
            var closeButton = new SimpleButton { Text = "Close", Name = "closeButton", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(grid);
            Controls.Add(message);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            CancelButton = closeButton;
        }

        /// <summary>
        /// The assets found without an opening balance.
        /// </summary>
        public IList<Entry> Entries
        {
            get { return entries; }
        }

        /// <summary>
        /// The valuation components of the category's assets (disposed of ones included: one
        /// disposed of in the year still needs its opening balance) that need an opening balance
        /// for the financial year of evalDate and have none.
        /// </summary>
        public static IList<Entry> Find(IAssetCategoryMetadata category, DateTime evalDate, IAssetDisposalManager disposalManager,
                                        IDatabaseService databaseService, DbConnection connection = null)
        {
            var found = new List<Entry>();
            var components = category.ValuationOutputs == null ? new ValuationComponentDescriptor[0] : category.ValuationOutputs.ToArray();
            if (components.Length == 0)
                return found;

            using (DataTable assets = new AssetDatabaseRepository(category, databaseService).GetAll(true))
            {
                foreach (DataRow asset in assets.Rows)
                {
                    foreach (var component in components)
                    {
                        if (asset.RequireOpeningBalance(category, component, evalDate, disposalManager, connection)
                            && asset.GetOpeningBalance(category, component, evalDate, connection) == null)
                        {
                            found.Add(new Entry
                            {
                                Category = category.UIMetadata.DisplayName,
                                AssetID = asset.GetAssetID(),
                                UniqueID = asset.GetUniqueID(),
                                Component = component.ComponentName,
                            });
                        }
                    }
                }
            }
            return found;
        }
    }
}
