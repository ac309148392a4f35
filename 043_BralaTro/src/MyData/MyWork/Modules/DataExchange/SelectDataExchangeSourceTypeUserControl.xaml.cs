/*
 * Offers the data source types for an import as a drop-down and returns the one chosen. The list
 * is filled in the Load handler, so GetSelectedSource returns null before the control has loaded.
 */
using System;
using System.Windows.Forms;
using Cysalix.Controls.DataExchange.Providers.Csv;
using Cysalix.Controls.DataExchange.Providers.Excel;
using Cysalix.Controls.DataExchange.Providers.MapInfo;
using DevExpress.XtraEditors;
using Cysalix.Controls.DataExchange.Providers.Access;
using Cysalix.Controls.DataExchange.Providers.SqlServer;

namespace MyData.MyWork.Modules.DataExchange
{
    public partial class SelectDataExchangeSourceTypeUserControl : DevExpress.XtraEditors.XtraUserControl
    {
        public SelectDataExchangeSourceTypeUserControl()
        {
            InitializeComponent();
        }

        private void SelectDataExchangeSourceTypeUserControl_Load(object sender, EventArgs e)
        {
            // Each presenter is typed by the user control for its source and carries the caption
            // text.
            DataExchangeSourcePresenter mapInfoSourcePresenter = new DataExchangeSourcePresenter<MapInfoSourceUserControl>("MapInfo TAB file");
            DataExchangeSourcePresenter csvSourcePresenter = new DataExchangeSourcePresenter<CsvSourceUserControl>("Microsoft CSV file");
            DataExchangeSourcePresenter accessSourcePresenter = new DataExchangeSourcePresenter<AccessSourceUserControl>("Microsoft Access Database file");
            DataExchangeSourcePresenter sqlSourcePresenter = new DataExchangeSourcePresenter<SqlServerSourceUserControl>("Microsoft SQL Server Database");
            DataExchangeSourcePresenter excelSourcePresenter = new DataExchangeSourcePresenter<ExcelSourceUserControl>("Microsoft Excel file");

            sourceTypeComboBoxEdit.Properties.BeginUpdate();
            // The list order is Excel, Access, SQL Server, CSV, MapInfo, not the order of
            // creation, and index 0 makes Excel the default.
            sourceTypeComboBoxEdit.Properties.Items.AddRange(new[] { excelSourcePresenter, accessSourcePresenter, sqlSourcePresenter, csvSourcePresenter, mapInfoSourcePresenter});
            sourceTypeComboBoxEdit.SelectedIndex = 0;
            sourceTypeComboBoxEdit.Properties.EndUpdate();
        }

        /// <summary>
        /// The as-cast gives null when nothing is selected or the item is not a presenter.
        /// </summary>
        public DataExchangeSourcePresenter GetSelectedSource()
        {
            return sourceTypeComboBoxEdit.SelectedItem as DataExchangeSourcePresenter;
        }
    }
}
