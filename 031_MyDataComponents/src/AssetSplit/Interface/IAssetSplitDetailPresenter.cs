/*
 * Presenter contract for one child in an asset split: calculated grid rows, the bound field row,
 * its component list, a percentage total, and validity with errors.
 */
using System.ComponentModel;
using System.Data;
using DevExpress.XtraVerticalGrid.Rows;
using MyData.Components.AssetSplit.DataContext;

namespace MyData.Components.AssetSplit.Interface
{
    public interface IAssetSplitDetailPresenter
    {
        BaseRow[] CalculatedFields { get; set; }

        string[] CalculatedFieldNames { get; }

        DataRowView FieldsRowView { get; set; }

        BindingList<ComponentRVDataContext> ComponentsDataSource { get; set; }

        bool UpdateValue(string fieldName, object value);

        bool IsValid { get; }

        double TotalPercentage { get; }

        string[] Errors { get; }
    }
}
