using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Components.AssetMerge.Presenters;

namespace MyData.Components.AssetMerge.Wizard
{
    /// <summary>
    /// The merge wizard's second page: the fields of the merged record's valuation components
    /// (unit, condition, pattern...), each change worked into the record (the condition index is
    /// calculated again), and each component's replacement value, written down value, daily
    /// depreciation and residual value before and after the merge.
    /// </summary>
    public class AssetMergeDetailInfoView : XtraUserControl
    {
        private readonly AssetMergeDetailPresenter _presenter;
        private readonly PropertyGridControl fieldsGrid;

        public AssetMergeDetailInfoView(AssetMergeDetailPresenter presenter)
        {
            _presenter = presenter;
            fieldsGrid = new PropertyGridControl { Dock = DockStyle.Fill, AutoGenerateRows = false, Name = "fieldsGrid" };
            foreach (var row in presenter.CalculatedFields.ToList())
                fieldsGrid.Rows.Add(row);
            fieldsGrid.SelectedObject = presenter.FieldsRowView;
            fieldsGrid.CellValueChanged += (sender, e) =>
            {
                var row = fieldsGrid.FocusedRow;
                if (row != null)
                    _presenter.UpdateValue(row.Properties.FieldName, presenter.FieldsRowView.Row[row.Properties.FieldName]);
            };

            var componentsGrid = new DataGridView { Dock = DockStyle.Bottom, Height = 140, AllowUserToAddRows = false, RowHeadersVisible = false, Name = "componentsGrid" };
            componentsGrid.DataSource = presenter.ComponentsDataSource;

            Controls.Add(fieldsGrid);
            Controls.Add(componentsGrid);
        }
    }
}
