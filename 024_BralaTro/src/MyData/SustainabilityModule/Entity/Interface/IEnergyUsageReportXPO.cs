/*
 * Read-only contract for an energy usage report: a name, a date, a description and the raw energy
 * activity records, exposed as an XPO collection.
 */
using System;
using Cysalix.Data.Database.Interface;
using DevExpress.Xpo;
using MyData.SustainabilityModule.Entity.XPO;

namespace MyData.SustainabilityModule.Entity.Interface
{
    interface IEnergyUsageReportXPO
    {
        string ReportName { get; }

        DateTime ReportDate{get;}

        string Description{get;}

        /// <summary>
        /// Raw data collection method
        /// </summary>
        XPCollection<EnergyActivityDataRawXPO> RawDataCollection { get; }
    } 
}
