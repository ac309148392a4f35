namespace MyData.Components.Services.TaxationSchedule
{
    /// <summary>
    /// The columns of a category's depreciation (taxation) schedule list, the "Taxation" list of
    /// its metadata, as the write-off and the asset split read and write them.
    /// </summary>
    public static class TaxationScheduleComponentDescriptor
    {
        public const string ColumnParentName = "parentName";
        public const string ColumnParentId = "parentID";
        public const string ColumnComponentName = "componentName";
        public const string ColumnBaseValue = "baseValue";
        public const string ColumnDepreciationModel = "depreciationModel";
        public const string ColumnResidualPercentage = "residualPercentage";
        public const string ColumnEffectiveDate = "effectiveDate";
        public const string ColumnEffectiveLife = "effectiveLife";
        public const string ColumnWriteOffDate = "writeOffDate";
        public const string ColumnSaleProceeds = "saleProceeds";
    }
}
