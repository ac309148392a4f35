/*
 * Builds DevExpress criteria from report mapping configuration and from date ranges, for the
 * indicator classes to combine into work-item queries.
 */
using System;
using DevExpress.Data.Filtering;
using MyData.Core;
using MyData.MyWork.Entity.XPO;

namespace MyData.MyWork.Reports.ESC
{
    internal class ReportHelper
    {
        private static readonly log4net.ILog logger = log4net.LogManager.GetLogger(typeof(BurstsAndLeaksIndicatorBase));

        /// <summary>
        /// ORs "MappingField = MappingTarget" for each mapping in the group, keeping only mappings
        /// whose source equals split when one is given. If nothing matches, it logs a warning and
        /// returns null, which callers treat as "leave the value at 0".
        /// </summary>
        internal static CriteriaOperator GetCriteriaOperator(ReportMappingCollection mappingCollection, MappingInfo mappingInfo, string split = null)
        {
            GroupOperator go = new GroupOperator(GroupOperatorType.Or);
            foreach (var mapping in mappingCollection[mappingInfo.MappingGroup])
            {
                if (split == null || mapping.MappingSource == split)
                {
                    go.Operands.Add(new BinaryOperator(mappingInfo.MappingField, mapping.MappingTarget));
                }
            }
            if (go.Operands.Count == 0)
            {
                logger.WarnFormat("{0} - {1} : mapping is not configured", mappingInfo.MappingGroup, split);
                return null;
            }
            return go;
        }

        /// <summary>
        /// A BetweenOperator, which includes both the start date and the end date.
        /// </summary>
        internal static CriteriaOperator GetDateRangeCriteriaOperator(string dateField, DateTime startDate, DateTime endDate)
        {
            return new BetweenOperator(dateField, startDate, endDate);
        }
    }
}
