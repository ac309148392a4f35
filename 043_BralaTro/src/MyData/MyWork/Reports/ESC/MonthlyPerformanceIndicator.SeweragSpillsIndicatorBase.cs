/*
 * Base for sewerage spill indicators. It passes the mapping collection up to
 * MonthlyPerformanceIndicator and creates one instance of each spill-related mapping kind, from
 * which subclasses build query criteria. Subclasses supply the indicator name.
 */
namespace MyData.MyWork.Reports.ESC
{
    /// <summary>
    /// MonthlyPerformanceIndicator
    /// </summary>
    public abstract class SeweragSpillsIndicatorBase : MonthlyPerformanceIndicator
    {
        protected readonly SewerageSpillsPriorityMappingInfo spillspriorityMappingInfo;
        protected readonly SewerageSpillsDefectTypeMappingInfo spillsdefectTypeMappingInfo;
        protected readonly SewerageSpillsCauseMappingInfo spillscauseMappingInfo;
        protected readonly SewerageSpillsWithinHouseMappingInfo spillswithinhouseMappingInfo;
        protected readonly SewerageSpillsCustomerPropertiesMappingInfo spillsCustomerPropertiesMappingInfo;
        /// <summary>
        /// This is a second instance of the within-house kind, separate from
        /// spillswithinhouseMappingInfo but with the same group. The within-hour indicator reads
        /// this one.
        /// </summary>
        protected readonly SewerageSpillsWithinHouseMappingInfo spillsInHouseMappingInfo;

        protected string ReportingType = "Sewerage Spills";

        /// <summary>
        /// Each subclass writes this name into every value it produces, as the within-hour
        /// indicator does.
        /// </summary>
        protected abstract string IndicatorName { get; }

        protected SeweragSpillsIndicatorBase(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
            spillspriorityMappingInfo = new SewerageSpillsPriorityMappingInfo();
            spillsdefectTypeMappingInfo = new SewerageSpillsDefectTypeMappingInfo();
            spillscauseMappingInfo = new SewerageSpillsCauseMappingInfo();
            spillswithinhouseMappingInfo = new SewerageSpillsWithinHouseMappingInfo();
            spillsCustomerPropertiesMappingInfo = new SewerageSpillsCustomerPropertiesMappingInfo();
            spillsInHouseMappingInfo = new SewerageSpillsWithinHouseMappingInfo();
        }
    }
}
