// Stand-in for the enums of DevExpress.XtraPivotGrid that the project's pivot screens set: areas,
// sorting, filtering and totals placement (the summary types are DevExpress.Data's).
namespace DevExpress.XtraPivotGrid
{
    /// <summary>The areas in the order of their header view infos (0 = rows, 1 = columns).</summary>
    public enum PivotArea { RowArea, ColumnArea, FilterArea, DataArea }

    /// <summary>Default and Value sort by value, DisplayText by shown text, Custom through the
    /// CustomFieldSort event, None keeps the order the data source gives.</summary>
    public enum PivotSortMode { Default, Value, DisplayText, Custom, None }

    public enum PivotFilterType { Excluded, Included }

    public enum PivotTotalsLocation { Near, Far }

    public enum PivotRowTotalsLocation { Near, Far, Tree }
}

