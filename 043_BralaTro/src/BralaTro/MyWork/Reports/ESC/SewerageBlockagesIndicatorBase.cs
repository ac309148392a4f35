/*
 * Abstract base for monthly sewerage-blockage indicators. It passes the mapping collection to
 * MonthlyPerformanceIndicator, gives each instance its own SewerageBlockagesDefectTypeMappingInfo,
 * and leaves subclasses to supply IndicatorName.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public abstract class SewerageBlockagesIndicatorBase : MonthlyPerformanceIndicator
    {
        protected readonly SewerageBlockagesDefectTypeMappingInfo defectTypeMappingInfo;

        protected abstract string IndicatorName { get; }
        protected string ReportingType = "Sewerage Blockages";

        protected SewerageBlockagesIndicatorBase(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
            defectTypeMappingInfo = new SewerageBlockagesDefectTypeMappingInfo();
        }
    }
}
