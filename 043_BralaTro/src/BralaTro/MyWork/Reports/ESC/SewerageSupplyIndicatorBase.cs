/*
 * Abstract base for sewerage-supply interruption indicators. Each instance creates its own
 * blockage and spills defect-type mapping infos. Subclasses supply the indicator name and a
 * PerformCalculation step that fills a value from a finished filter.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    public abstract class SewerageSupplyIndicatorBase : MonthlyPerformanceIndicator
    {
        protected readonly SewerageBlockagesDefectTypeMappingInfo blockagesDefectTypeMappingInfo;
        protected readonly SewerageSpillsDefectTypeMappingInfo spillsDefectTypeMappingInfo;

        protected abstract string IndicatorName { get; }
        protected string ReportingType = "Sewerage Supply Interruption";

        protected SewerageSupplyIndicatorBase(ReportMappingCollection mappingCollection)
            : base(mappingCollection)
        {
            blockagesDefectTypeMappingInfo = new SewerageBlockagesDefectTypeMappingInfo();
            spillsDefectTypeMappingInfo = new SewerageSpillsDefectTypeMappingInfo();
        }

        protected abstract void PerformCalculation(GroupOperator go, MonthlyPerformanceIndicatorValue indicatorVavlue);

        /// <summary>
        /// An Or group: an item passes when either ServiceInterruptionStart or
        /// ServiceInterruptionEnd is non-null, so one recorded end is enough. Only items with both
        /// fields null are excluded.
        /// </summary>
        protected CriteriaOperator GetAvailableCriteriaOperator()
        {
            var notOpInterruptionStart = new NotOperator(new NullOperator("ServiceInterruptionStart"));
            var notOpInterruptionEnd = new NotOperator(new NullOperator("ServiceInterruptionEnd"));
            var go = new GroupOperator(GroupOperatorType.Or);
            go.Operands.Add(notOpInterruptionStart);
            go.Operands.Add(notOpInterruptionEnd);
            return go;
        }
    }
}
