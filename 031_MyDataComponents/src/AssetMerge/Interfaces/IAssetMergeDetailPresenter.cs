/*
 * Contract for a presenter behind an asset-merge detail view. It exposes ordered vertical-grid
 * rows, a bound field row and a component list, takes field values through UpdateValue, and
 * reports validity and errors.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using DevExpress.XtraGrid;
using DevExpress.XtraVerticalGrid.Rows;
using Cysalix.Data.Database;
using MyData.Components.AssetRegister.Data.Metadata;
using Action = System.Action;
using MyData.Components.AssetMerge.DataContext;
using MyData.Data;

namespace MyData.Components.AssetMerge.Interfaces
{
    public interface IAssetMergeDetailPresenter
    {

        /// <summary>
        /// The ordered sequence lets callers enumerate rows in their set order without sorting.
        /// </summary>
        IOrderedEnumerable<BaseRow> CalculatedFields { get; }

        DataRowView FieldsRowView { get; set; }

        BindingList<ComponentDataContext> ComponentsDataSource { get; set; }

        string[] Errors { get; }

        bool UpdateValue(string fieldName, object value);

        bool IsValid { get; }

        IOrderedEnumerable<BaseRow> GetComponentCalculatedFields(string componentName);

        string GetPatternValue(string spifieldName);
    }
}
